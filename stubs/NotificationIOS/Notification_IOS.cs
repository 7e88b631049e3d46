// Stand-in for the iOS local-notification plug-in's component. The game only adds it to its manager object
// (GameManager: AddComponent<Notification_IOS>()) and calls nothing on it; off iOS no notification is shown,
// so the component has no members.
using UnityEngine;

public class Notification_IOS : MonoBehaviour
{
}
