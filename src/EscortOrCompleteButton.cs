/*
 * Switches one button between two faces: ShowImmediately shows the immediate-complete text with
 * its gold cost and coin icon, ShowEscort shows the escort text and hides both cost parts.
 */
using UnityEngine;

public class EscortOrCompleteButton : MonoBehaviour 
{
	//护送或完成按钮对应的文本
	public UILabel label;
	//如果是  立即完成 按钮 右侧有钱币图片
	public UISprite goldSprite;
	//对应使用钱币数量
	public UILabel goldLabel;
	
	public void ShowImmediately()
	{
		label.text = ErrorCodes.GetText(ErrorCodes.ESCORT_IMMEDIATELY);
		goldLabel.text = ActivityData.Instance.ImmeediateCost.ToString();
		goldSprite.gameObject.SetActive(true);
		goldLabel.gameObject.SetActive(true);
	}
	
	public void ShowEscort()
	{
		label.text = ErrorCodes.GetText(ErrorCodes.ESCORT_FORAGE);
		goldSprite.gameObject.SetActive(false);
		goldLabel.gameObject.SetActive(false);
	}	
}
