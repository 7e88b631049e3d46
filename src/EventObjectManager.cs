using UnityEngine;

/// <summary>
/// Lives on the GameManager object. init() runs each time a game level is entered and starts the
/// level with no stale selection: the target and walk point of the previous map are dropped.
/// </summary>
public class EventObjectManager : MonoBehaviour
{
    public static EventObjectManager instance;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public void init()
    {
        GameData.curSelected = null;
        GameData.curTargetPos = Vector3.zero;
    }
}
