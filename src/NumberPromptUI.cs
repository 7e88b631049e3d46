/*
 * Shows a count badge, hiding it at zero and shrinking the text for values longer than one
 * character: 7 uses an 18 by 20 scale, while 12 or -3 use 14 by 16.
 */
using UnityEngine;

public class NumberPromptUI : MonoBehaviour {
	public UILabel LabelCount;

    public void setCount(int number)
    {
		Debug.Log("NumberPromptUI : "+number);
        if (number == 0)
        {
			gameObject.SetActive(false);
		}
        else
        {
			LabelCount.text = number.ToString();
            if (LabelCount.text.Length > 1)
            {
                LabelCount.transform.localScale = new Vector3(14, 16, 1);
            }
            else
            {
                LabelCount.transform.localScale = new Vector3(18, 20, 1);
            }
			gameObject.SetActive(true);	
		}
	}
}
