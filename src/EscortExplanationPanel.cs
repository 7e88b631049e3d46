/*
 * Shows or hides the escort explanation panel by toggling its GameObject.
 */
using UnityEngine;

public class EscortExplanationPanel : MonoBehaviour {

    public void Show()
    {
        base.gameObject.SetActive(true);
    }

    public void Hide()
    {
        base.gameObject.SetActive(false);
    }
}
