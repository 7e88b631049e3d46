/*
 * Flies one arrow of the arrow minigame along a projectile path and destroys it once it lands in
 * the boat's scoring area or drops to its target height. SetProperty must be called right after
 * creation to set the start point, velocity and vertical acceleration. Start records the launch
 * time, and each Update recomputes the position from the elapsed time rather than stepping it.
 * Scale grows from 0.01 toward 1 during flight, and attached effects are rescaled by the ratio to
 * the last applied scale. Subclasses override OnReceive to score.
 */
using System;
using UnityEngine;

public class Arrow : MonoBehaviour {

    private int StartPosX;
    private int StartPosY;
    private int TargetPosY;

    /// <summary>
    /// Speed.z is never used as a velocity; it only serves as the divisor for the vertical stretch
    /// in setTransform.
    /// </summary>
    private Vector3 Speed;
    private float AccelerationY;

    private float StartTime;
    private float LastScale;

	// Update is called once per frame
	void Update () {
        float cury = gameObject.transform.localPosition.y;
        if( BorrowArrows.Instance.IsInBoatArea(
            gameObject.transform.localPosition.x, cury ))     // 落入船的计分区域
        {
            OnReceive();
            UnityEngine.Object.Destroy(gameObject);
        }
        else if(cury - TargetPosY < 0.1f)   // 落入河水中
        {
            OnMiss();
            UnityEngine.Object.Destroy(gameObject);
        }
        else
        {
            UpdatePosAndScale();
        }
	}

    public virtual void OnReceive()
    {
        Debug.Log("base OnReceive");
    }

    public virtual void OnMiss()
    {
        BorrowArrowManager.Instance.PlayHitWaterEffect(base.transform.localPosition);
    }

    public void SetProperty(int startx, int starty, int targety, Vector3 speed, float acc)
    {
        // A zero z is only logged; setup continues regardless.
        if(speed.z == 0.0f)
        {
            Debug.Log("error : speedz cannot be zero!!!!");
        }

        this.StartPosX = startx;
        this.StartPosY = starty;
        this.TargetPosY = targety;

        this.Speed = speed;
        this.AccelerationY = acc;
        
        this.setTransform(this.StartPosX, this.StartPosY, this.Speed.y, this.Speed.z);

        // The arrow starts at scale 0.01, or at its current Y scale if that is smaller.
        float s = 0.01f;
        Vector3 vs = Vector3.one * s;
        vs.y = Math.Min(vs.y, gameObject.transform.localScale.y);
        gameObject.transform.localScale = vs;
        s = Math.Min(vs.y, s);
        ActionEventStartEffectOnSelf.EffectScale(transform, s);
        this.LastScale = s;
    }

    void Start()
    {
        this.StartTime = GameTimer.time;
    }

    private void UpdatePosAndScale()
    {
        float dt = GameTimer.time - this.StartTime;
        // The vertical velocity is v = vy + a·dt, and the height is y0 + vy·dt + ½·a·dt². For
        // example, with vy 100, a -200 and dt 0.5, the velocity is 0 and the arrow sits 25 above
        // its start.
        float y = this.Speed.y + this.AccelerationY * dt;
        float x = this.StartPosX + this.Speed.x * dt;
        float newy = this.StartPosY + this.Speed.y * dt + this.AccelerationY * dt * dt * 0.5f;
        this.setTransform(x, newy, y, this.Speed.z);

        float ns=0.0f;
        // Scale grows linearly, reaching 1 after 1.5 s. It is also bounded by the Y stretch that
        // setTransform just set, then clamped to the range 0.01 to 1.
        ns = Math.Min(dt /*可调*/ / 1.5f, gameObject.transform.localScale.y);
        if (ns < 0.01f)
        {
            ns = 0.01f;
        }
        else if(ns > 1.0f)
        {
            ns = 1.0f;
        }
        Vector3 vs = Vector3.one * ns;
        gameObject.transform.localScale = vs;

        // exp_t is the time left until the apex, |vy/a| - dt; during the last half second before
        // the apex, the effect scale is forced to 0.01.
        float exp_t = Math.Abs( Speed.y / AccelerationY) - dt;
        if(exp_t > 0.0f && exp_t < 0.5f)
        {
            ns = 0.01f;
        }
        // Effects receive the ratio of the new scale to the previous one, so LastScale must track
        // every value passed.
        ActionEventStartEffectOnSelf.EffectScale(transform, (ns/LastScale) );
        LastScale = ns;
    }

    private void setTransform(float posx, float posy, float speedy, float speedz)
    {
        Vector3 roat = gameObject.transform.localPosition;
        roat.x = posx;
        roat.y = posy;
        roat.z = 0;
        gameObject.transform.localPosition = roat;

        // The stretch is |vertical speed / Speed.z|, clamped to 0.01 through 1, so the arrow
        // shortens as it slows near the apex.
        float s = Math.Abs( speedy / this.Speed.z);
        if(s > 1.0f)
        {
            s = 1.0f;
        }
        else if( s < 0.01f)
        {
            s = 0.01f;
        }

        roat = gameObject.transform.localScale;
        roat.y = s;
        gameObject.transform.localScale = roat;

        // Rising arrows are turned 180° about Z so they point along their direction of travel.
        if (speedy > 0.0f)
        {
            gameObject.transform.localEulerAngles = new Vector3(0.0f,0.0f,180.0f);
        }
        else
        {
            gameObject.transform.localEulerAngles = Vector3.zero;
        }
    }
}
