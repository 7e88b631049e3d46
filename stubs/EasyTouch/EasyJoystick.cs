// Stand-in for the EasyTouch plug-in's on-screen joystick (EasyJoystick). It draws nothing; it keeps the
// joystick's zone (anchor, offset, radius) and, once its first Update has laid it out, reports the zone's
// screen rectangle through GetRealRect() in screen pixels measured from the bottom-left corner.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	public enum JoystickAnchor { None, UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public JoystickAnchor JoyAnchor = JoystickAnchor.LowerLeft;
	/// <summary>Distance of the zone from its anchor's screen edges, in pixels.</summary>
	public Vector2 JoystickPositionOffset = Vector2.zero;
	public float ZoneRadius = 100f;

	Rect mRect = new Rect(0f, 0f, 0f, 0f);

	/// <summary>The joystick zone on screen (empty until the joystick has been laid out).</summary>
	public Rect GetRealRect() { return mRect; }

	void Update()
	{
		if (JoyAnchor == JoystickAnchor.None) return;
		int a = (int)JoyAnchor - 1;
		int col = a % 3, row = a / 3;   // col: left/center/right; row: upper/middle/lower
		float r = ZoneRadius, sw = Screen.width, sh = Screen.height;
		float x = col == 0 ? r + JoystickPositionOffset.x : col == 1 ? sw * 0.5f + JoystickPositionOffset.x : sw - r - JoystickPositionOffset.x;
		float y = row == 2 ? r + JoystickPositionOffset.y : row == 1 ? sh * 0.5f + JoystickPositionOffset.y : sh - r - JoystickPositionOffset.y;
		mRect = new Rect(x - r, y - r, r * 2f, r * 2f);
	}
}
