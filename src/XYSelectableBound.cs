/*
 * Unity component base whose public LeftClick forwards to an overridable OnLeftClick hook.
 */
using UnityEngine;

public abstract class XYSelectableBound : MonoBehaviour
{
    protected virtual void OnLeftClick()
    {
    }

    public void LeftClick()
    {
        OnLeftClick();
    }
}
