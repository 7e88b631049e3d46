/*
 * Logs a fixed message with the other collider's name whenever something enters this object's
 * trigger.
 */
using UnityEngine;

public class BottlePlayer : MonoBehaviour {

	public BottlePlayer()
    {
    }

    void Start()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("碰撞到了，我草" + other.name);
    }
}
