using UnityEngine;

/// <summary>
/// One pooled gain prompt of the message window ("Exp+20"): shown by SetPrompt, it rises for
/// LifeTime seconds and then hides itself, which frees it for the next prompt.
/// </summary>
public class GamePromptInfo : MonoBehaviour
{
    public UILabel Info;
    public float LifeTime = 1.5f;
    public float RiseSpeed = 40f;

    /// <summary>
    /// Sequence number of the prompt shown (GameMessgeUI.PromptCount).
    /// </summary>
    public uint Sequence { get; private set; }

    private Vector3 startPos_;
    private float shownAt_;

    void Awake()
    {
        startPos_ = transform.localPosition;
    }

    public void SetPrompt(string msg, uint sequence)
    {
        Sequence = sequence;
        Info.text = msg;
        transform.localPosition = startPos_;
        shownAt_ = Time.time;
        gameObject.SetActive(true);
    }

    void Update()
    {
        float t = Time.time - shownAt_;
        if (t >= LifeTime)
        {
            gameObject.SetActive(false);
            transform.localPosition = startPos_;
            return;
        }
        transform.localPosition = startPos_ + new Vector3(0f, RiseSpeed * t, 0f);
    }
}
