using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Floating prompts of the message window (GameMessgeUI.ShowPrompt): each message gets a label
/// cloned from the template, starts offset units above it, rises at speed units a second and
/// hides after time seconds; addani pops it in.
/// </summary>
public class GameinfoUI : MonoBehaviour
{
    public UILabel template;

    private class Line
    {
        public UILabel label;
        public float shownAt;
        public float time;
        public float speed;
        public Vector3 start;
    }

    private readonly List<Line> lines_ = new List<Line>();

    void Awake()
    {
        template.gameObject.SetActive(false);
    }

    public void SetMessge(string msg, float time, bool addani, int offset, int speed)
    {
        if (string.IsNullOrEmpty(msg))
            return;
        Line line = null;
        for (int i = 0; i < lines_.Count; i++)
        {
            if (!lines_[i].label.gameObject.activeSelf)
            {
                line = lines_[i];
                break;
            }
        }
        if (line == null)
        {
            line = new Line();
            GameObject go = NGUITools.AddChild(template.transform.parent.gameObject, template.gameObject);
            line.label = go.GetComponent<UILabel>();
            lines_.Add(line);
        }
        // Lines still showing move up one row so the new one does not cover them.
        for (int i = 0; i < lines_.Count; i++)
        {
            if (lines_[i] != line && lines_[i].label.gameObject.activeSelf)
                lines_[i].start.y += 30f;
        }
        line.label.text = msg;
        line.time = time;
        line.speed = speed;
        line.shownAt = Time.time;
        line.start = template.transform.localPosition + new Vector3(0f, offset, 0f);
        line.label.transform.localPosition = line.start;
        line.label.gameObject.SetActive(true);
        if (addani)
        {
            line.label.transform.localScale = template.transform.localScale * 0.5f;
            TweenScale.Begin(line.label.gameObject, 0.2f, template.transform.localScale);
        }
    }

    void Update()
    {
        for (int i = 0; i < lines_.Count; i++)
        {
            Line line = lines_[i];
            if (!line.label.gameObject.activeSelf)
                continue;
            float t = Time.time - line.shownAt;
            if (t >= line.time)
                line.label.gameObject.SetActive(false);
            else
                line.label.transform.localPosition = line.start + new Vector3(0f, line.speed * t, 0f);
        }
    }

    public void Close()
    {
        for (int i = 0; i < lines_.Count; i++)
            lines_[i].label.gameObject.SetActive(false);
    }
}
