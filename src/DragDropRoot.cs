/*
 * Publishes the transform of the object that owns it as a static root for drag-drop use.
 */
using UnityEngine;

public class DragDropRoot : MonoBehaviour
{
    public static Transform root;

    void Awake()
    {
        root = transform;
    }
}
