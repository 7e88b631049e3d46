/*
 * Deactivates ezJoy when enabled and calls MianFaceUI.instance_.ShowJoy(true) when disabled.
 */
using UnityEngine;

public class EZTouchCtrl : MonoBehaviour
{
	public GameObject ezJoy;

	void OnEnable()
	{
		if(ezJoy)
		{
			ezJoy.SetActive(false);
		}
	}

	void OnDisable()
	{
		MianFaceUI.instance_.ShowJoy(true);
	}
}
