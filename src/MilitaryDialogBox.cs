/*
 * Keeps a static reference to the most recently awakened instance, which can hide its own
 * GameObject.
 */
using UnityEngine;

public class MilitaryDialogBox : MonoBehaviour
{
    //单例模式
    private static MilitaryDialogBox instance_;

    public static MilitaryDialogBox Instance
    {
        get { return instance_; }
    }

    void Awake() { instance_ = this; }

    void close()
    {
        this.gameObject.SetActive(false);
    }


}
