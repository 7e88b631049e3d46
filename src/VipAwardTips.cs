/*
 * Tip popup that sets its text and shows itself when show is called, then hides on the next frame
 * the left mouse button goes down.
 */
using UnityEngine;

public class VipAwardTips : MonoBehaviour {
    public UILabel contentLabel;

    void Start () {
    
	}
	
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            this.gameObject.SetActive(false);
        }
	}
    
    public void show(string s)
    {
        contentLabel.text = s;
        this.gameObject.SetActive(true);
    }
}
