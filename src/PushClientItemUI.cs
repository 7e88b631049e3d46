using UnityEngine;

/// <summary>
/// Main-face slot that pushes client items (beside PushActivityUI); the main face only holds it.
/// </summary>
public class PushClientItemUI : MonoBehaviour
{
}
