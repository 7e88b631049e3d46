/*
 * A clickable icon in a maze or pray list. Its setters show or hide the mark sprite and swap the
 * icon sprite. A click opens a tip at the mouse position for index_, with use_type choosing the
 * pray tip or the maze tip.
 */
using UnityEngine;

public class MazeItem : MonoBehaviour
{
    public int index_;
    public bool MarkDisplay
    {
        set
        {
            if (value)
            {
                this.MarkIcon_.gameObject.SetActive(true);
            }
            else
            {
                this.MarkIcon_.gameObject.SetActive(false);
            }
        }
    }

    public string IconName
    {
        set
        {
            // A null or empty name keeps the sprite already shown.
            if (!string.IsNullOrEmpty(value))
            {
                this.Icon_.spriteName = value;
            }
        }
    }

    private void OnClick()
    {
        if (this.use_type == UseType.Pray)
        {
            GroupPrayTips.ShowGroupPrayTips(Input.mousePosition, this.index_);
        }
        else
        {
            MazeTips.ShowMazeInTips(Input.mousePosition, this.index_);
        }
    }
    public UISprite Icon_;
    public UISprite MarkIcon_;
    public UseType use_type;

    public enum UseType
    {
        Maze = 0,
        Pray = 1
    }
}
