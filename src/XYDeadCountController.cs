using UnityEngine;

/// <summary>
/// A countdown (seconds until relive, or until an arena fight starts): shown in the casting bar of
/// the message window, removed when it ends or when the role relives.
/// </summary>
public class XYDeadCountController : MonoBehaviour
{
    static XYDeadCountController instance_;

    public float RemainSeconds;

    public static void CreateDeadCountCntroller(int seconds)
    {
        DestroyDeadCountController();
        GameObject go = new GameObject("DeadCountController");
        instance_ = go.AddComponent<XYDeadCountController>();
        instance_.RemainSeconds = seconds;
        GameMessgeUI.StartCasting(seconds * 1000);
    }

    public static void DestroyDeadCountController()
    {
        if (!instance_)
            return;
        Destroy(instance_.gameObject);
        instance_ = null;
        GameMessgeUI.EndCasting();
    }

    void Update()
    {
        RemainSeconds -= Time.deltaTime;
        GameMessgeUI.SetCastText(Mathf.CeilToInt(Mathf.Max(0f, RemainSeconds)).ToString());
        if (RemainSeconds <= 0f)
            DestroyDeadCountController();
    }
}
