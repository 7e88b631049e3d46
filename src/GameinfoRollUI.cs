/*
 * AddMsg queues a message and starts it at once only when nothing is showing. Update then times
 * the current message from startedAt_ through fade-in, stay and roll-up. Next then takes the
 * following message, or hides the label when the queue is empty. A null current_ means idle.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Rolling notices of the message window (GameMessgeUI.ShowPromptRoll): messages queue up and
/// show one at a time on the label, fading in, staying, then rolling up out of sight.
/// </summary>
public class GameinfoRollUI : MonoBehaviour
{
    public UILabel label;
    public float rollDistance = 40f;

    private class Msg
    {
        public string text;
        public float alphaTime, rollTime, stayTime;
    }

    private readonly Queue<Msg> queue_ = new Queue<Msg>();
    private Msg current_;
    private float startedAt_;
    private Vector3 startPos_;

    void Awake()
    {
        startPos_ = label.transform.localPosition;
        label.gameObject.SetActive(false);
    }

    public void AddMsg(string msg, float tweenAlphaTime, float tweenRollTime, float msgStayTime)
    {
        if (string.IsNullOrEmpty(msg))
            return;
        Msg m = new Msg();
        m.text = msg;
        m.alphaTime = tweenAlphaTime;
        m.rollTime = tweenRollTime;
        m.stayTime = msgStayTime;
        queue_.Enqueue(m);
        // While a message is showing, the new one waits in the queue until Update finishes the
        // current one and calls Next.
        if (current_ == null)
            Next();
    }

    private void Next()
    {
        current_ = queue_.Count > 0 ? queue_.Dequeue() : null;
        // The position is reset because the last message ended rolled up by rollDistance.
        label.transform.localPosition = startPos_;
        if (current_ == null)
        {
            label.gameObject.SetActive(false);
            return;
        }
        label.text = current_.text;
        label.alpha = 0f;
        label.gameObject.SetActive(true);
        startedAt_ = Time.time;
    }

    void Update()
    {
        if (current_ == null)
            return;
        float t = Time.time - startedAt_;
        // With alphaTime 0, t < 0 is never true, so the division below is skipped; a zero rollTime
        // is skipped the same way.
        if (t < current_.alphaTime)
        {
            label.alpha = t / current_.alphaTime;
        }
        else if (t < current_.alphaTime + current_.stayTime)
        {
            label.alpha = 1f;
        }
        else if (t < current_.alphaTime + current_.stayTime + current_.rollTime)
        {
            // For example, with alpha 0.5, stay 2 and roll 1, at t = 3.0 k is 0.5: the label is 20
            // units up at half alpha.
            float k = (t - current_.alphaTime - current_.stayTime) / current_.rollTime;
            label.transform.localPosition = startPos_ + new Vector3(0f, rollDistance * k, 0f);
            label.alpha = 1f - k;
        }
        else
        {
            Next();
        }
    }
}
