/*
 * Opens the astrology window only when the main player's level is at least 34; below that it shows
 * a formatted prompt and returns.
 */
using UnityEngine;

/// <summary>
/// 魂-占星 等级不足不开启
/// </summary>
public class AstrologyUI : MonoBehaviour 
{
	
	//关闭
	private void Close()
	{
		gameObject.SetActive(false);
	}

	public static void ShowUI()
	{

		if(MainPlayer.Instance.Level < 34)
		{
			GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.START_SOUL_PROMPT), 
				34), false, 0, 40, 1.5f);
			return;
		}
		
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.ASTROLOGY_UI, true, true, true);
	}
}
