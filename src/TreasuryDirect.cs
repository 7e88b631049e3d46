/*
 * Shows a direction pointer with a caption and keeps it fully opaque for DELAY_SECOND. After that
 * it fades the pin, its background and the backdrop each frame, then deactivates itself.
 * displayDirect resets the start time and alpha, so a new call during the fade restarts the full
 * hold.
 */
using UnityEngine;

public class TreasuryDirect :MonoBehaviour
{
    /// <summary>
    /// Measured with Time.time, so the hold stretches or shrinks with Time.timeScale.
    /// </summary>
    const float DELAY_SECOND=3;
    public UISprite treasuryPin_;
    public UISprite treasuryBg_;
    public UISprite backgroup_;
    public UILabel label_;
    float startTime_;
    float alpha_=1;
	// Use this for initialization
	void Start () 
    {
	}
    
    public void displayDirect(DirectOfRoleType type,string text)
    {
        startTime_ = Time.time;
        gameObject.SetActive(true);
        alpha_ = 1;
        // Restores full opacity first, since an earlier fade may have left the sprites partly
        // transparent.
        OverDisappoint(alpha_);
        // Each of the eight directions sets the pin's rotation and its offset from the centre. A
        // value outside these cases keeps the previous pose.
        switch (type)
        {
            case DirectOfRoleType.East:
                treasuryPin_.transform.localEulerAngles = new Vector3(0, 0, -90);
                treasuryPin_.transform.localPosition = new Vector3(20, 0, 0);
                break;
            case DirectOfRoleType.North:
                treasuryPin_.transform.localEulerAngles = new Vector3(0, 0, 0);
                treasuryPin_.transform.localPosition = new Vector3(2, 20, 0);
                break;
            case DirectOfRoleType.South:
                treasuryPin_.transform.localEulerAngles = new Vector3(0, 0, -180);
                treasuryPin_.transform.localPosition = new Vector3(2, -20, 0);
                break;
            case DirectOfRoleType.West:
                treasuryPin_.transform.localEulerAngles = new Vector3(0, 0, 90);
                treasuryPin_.transform.localPosition = new Vector3(-15, 2, 0);
                break;
            case DirectOfRoleType.NorthEast:
                treasuryPin_.transform.localEulerAngles = new Vector3(0, 0, -45);
                treasuryPin_.transform.localPosition = new Vector3(15, 15, 0);
                break;
            case DirectOfRoleType.NorthWest:
                treasuryPin_.transform.localEulerAngles = new Vector3(0, 0, 45);
                treasuryPin_.transform.localPosition = new Vector3(-10, 15, 0);
                break;
            case DirectOfRoleType.SouthEast:
                treasuryPin_.transform.localEulerAngles = new Vector3(0, 0, -140);
                treasuryPin_.transform.localPosition = new Vector3(12,-12, 0);
                break;
            case DirectOfRoleType.SouthWest:
                treasuryPin_.transform.localEulerAngles = new Vector3(0, 0, 135);
                treasuryPin_.transform.localPosition = new Vector3(-12, -12, 0);
                break;
        }
        SetDescript(text);
    }

    public void SetDescript(string text)
    {
        label_.text = text;
    }

    void OverDisappoint(float alph)
    {
       // Keeps each sprite's RGB and replaces only alpha. The label text is not changed here.
       treasuryPin_.color = new Color(treasuryPin_.color.r, treasuryPin_.color.g, treasuryPin_.color.b, alph);
       treasuryBg_.color = new Color(treasuryBg_.color.r, treasuryBg_.color.g, treasuryBg_.color.b, alph);
       backgroup_.color = new Color(backgroup_.color.r, backgroup_.color.g, backgroup_.color.b, alph);
    }
	// Update is called once per frame
	void Update () 
    {
         if (gameObject.activeInHierarchy)
         {
             if ((Time.time - startTime_) >= DELAY_SECOND)
             {
                 // The fade steps once per frame, not by time. From 1, 50 steps of 0.02 reach
                 // zero, which is about 0.83 s at 60 fps.
                 alpha_ -= 0.02f;
                 OverDisappoint(alpha_);
                 // The small threshold allows for float rounding after repeated subtraction, so
                 // the object still switches off near zero.
                 if (alpha_ <= 0.000001f)
                     gameObject.SetActive(false);
             }
         }
	}
}
