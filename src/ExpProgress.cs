/*
 * Animates an experience bar from its shown value, `_progress`, toward `exp`, stepping a fraction
 * of `maxExp` each frame. Reaching `maxExp` wraps both values to 0 and raises `progressFullEvent`.
 * Catching up after any property change snaps the bar and raises `progressFinishEvent` once.
 * `invalidImmediate` skips the animation for one frame, and the foreground sprite shows only while
 * `exp` is above 0.
 */
using System;
using UnityEngine;

public class ExpProgress : MonoBehaviour
{
    public UISprite foreground;
    public UILabel progressBarTip;

    public int speedIncrease = 50;

    private int _exp = 0;
    private int _progress = 0;
    private int _maxExp = 0;

    private UIScrollBar scrollBar;

    /// <summary>
    /// Set by any of the three property setters and cleared once the finish event has fired, so the
    /// event fires once per round of changes.
    /// </summary>
    private Boolean isEvent = false;

    public event Action progressFullEvent;
    public event Action progressFinishEvent;

    private float percent;

    private int increase;

    // Use this for initialization
    void Start()
    {
        scrollBar = gameObject.GetComponent<UIScrollBar>();
    }

    public int exp
    {
        set
        {
            this._exp = value;
            isEvent = true;
        }
        get
        {
            return this._exp;
        }
    }

    public int progress
    {
        set
        {
            isEvent = true;
            this._progress = value;
        }
        get
        {
            return this._progress;
        }
    }

    public int maxExp
    {
        set
        {
            isEvent = true;
            this._maxExp = value;
        }
        get
        {
            return this._maxExp;
        }
    }

    public void clearTip()
    {
        progressBarTip.text = string.Empty;
    }

    // Update is called once per frame
    void Update()
    {
        if (null != scrollBar)
        {
            if (_invalidImmediate)
            {
                _invalidImmediate = false;
                UpdateImmediate();
            }
            else
            {
                // Integer division, kept at a step of at least 1 so the bar always advances. For
                // example maxExp 1000 with the default 50 gives a step of 20.
                increase = Mathf.Max(1, _maxExp / speedIncrease);
                if (exp > _progress)
                {
                    _progress += increase;
                    // Clamping keeps the last step from overshooting the target value.
                    if (_progress > exp)
                    {
                        _progress = exp;
                    }

                    if (_progress >= _maxExp)
                    {
                        // Wrapping drops any excess. With exp 1500 and maxExp 1000, progress stops
                        // at 1000, both reset to 0, and the bar restarts only if a full-event
                        // listener sets `exp` again. Because the `exp` setter sets `isEvent`, the
                        // finish event then fires on a later frame.
                        exp = _progress = 0;

                        if (null != progressFullEvent)
                        {
                            progressFullEvent();
                        }
                    }

                    scrollBar.barSize = (float)_progress / (float)_maxExp;
                    UpdateTip();
                }
                else if (isEvent == true)
                {
                    isEvent = false;
                    UpdateImmediate();
                    if (progressFinishEvent != null)
                    {
                        progressFinishEvent();
                    }
                }
            }

            // Applied after any tip update in the same frame, so a hidden tip never shows even for
            // one frame.
            if (hideTip)
            {
                progressBarTip.text = string.Empty;
            }

            if (_exp > 0)
                foreground.gameObject.SetActive(true);
            else
                foreground.gameObject.SetActive(false);
        }
    }

    private Boolean _invalidImmediate = false;

    public void invalidImmediate()
    {
        this._invalidImmediate = true;
    }

    public void UpdateImmediate()
    {
        _progress = exp;
        scrollBar.barSize = (float)exp / (float)_maxExp;
        UpdateTip();
    }

    private void UpdateTip()
    {
        if (null != progressBarTip)
        {
            percent = (float)_progress / (float)_maxExp;
            progressBarTip.text = (int)(percent * 100) + "%";
        }
    }

    public bool hideTip = false;
}
