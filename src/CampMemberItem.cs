/*
 * A component whose only method, Start, is empty.
 */
using UnityEngine;

public class CampMemberItem : MonoBehaviour
{
    void Start()
    {

    }
}
