using UnityEngine;

/// <summary>
/// Little assistant window (LittleAssistant): the assist categories of AssistConfigManager.
/// </summary>
public class LittleAssistantUI : MonoBehaviour
{
	public static void OpenUI()
	{
		MainPlayer.Instance.ClickAssistant2Log();
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.LITTLEASSISTANT_UI);
	}
}
