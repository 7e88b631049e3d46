/*
 * Keeps a list of tab checkboxes and reports the name of each checked tab to one receiver object
 * through Unity's SendMessage. Setting selectedName checks the tabs with that name and then sends
 * the report.
 */
using UnityEngine;
using System.Collections.Generic;

public class ButtonGroup : MonoBehaviour {
	public GameObject eventReceiver;
	public List<UITabCheckbox> buttons = new List<UITabCheckbox>();
	public string functionName = "OnActivate";

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Sends functionName once for each checked tab, so several checked tabs give several messages.
	/// The receiver does not have to define the method.
	/// </summary>
	public void UpdateGroup()
	{
		int nSize = buttons.Count;
		for (int i = 0; i < nSize; ++i)
		{
			var tab = buttons[i];
			if (tab.isChecked)
            {
				this.eventReceiver.SendMessage(functionName, tab.name, SendMessageOptions.DontRequireReceiver);
			}
		}
    }

	public void ChangedHandler()
	{
		UpdateGroup ();
	}


    public string selectedName
    {
        set
        {
            int nSize = buttons.Count;
            for (int i = 0; i < nSize; ++i)
            {
                var tab = buttons[i];
                // Every tab with a matching name is checked; tabs that don't match are left as
                // they are.
                if (tab.name == value)
                {
                    tab.startsChecked = true;
                    tab.isChecked = true;
                }
            }
            UpdateGroup();
        }
    }
}
