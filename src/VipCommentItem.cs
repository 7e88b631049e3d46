/*
 * Comment row that sets its label text, treating null as empty, and reports its height from the
 * label's bounds relative to the label's parent.
 */
using UnityEngine;

public class VipCommentItem : MonoBehaviour {
    public UILabel commentLabel;

	// Use this for initialization
	void Start () {
        
	}

	public void setComment(string s) {
        if (s == null)
        {
            s = string.Empty;
        }
        if (null != commentLabel)
        {
            commentLabel.text = s;
        }
	}

    public float height
    {
        get
        {
            Vector3 size = NGUIMath.CalculateRelativeWidgetBounds(commentLabel.transform.parent, commentLabel.transform).size;
            return size.y;
        }
    }
}
