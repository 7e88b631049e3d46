using UnityEngine;

/// <summary>
/// Quality frame of an item icon: coloured by the item quality, hidden for quality 0.
/// </summary>
public class QualityIconEffect : MonoBehaviour
{
    public UISprite frame;

    public int quality { get; private set; }

    public void SetQuality(int q)
    {
        quality = q;
        if (!frame)
            return;
        frame.gameObject.SetActive(q > 0);
        if (q > 0)
            frame.color = ItemReference.GetColorByQuality(q);
    }
}
