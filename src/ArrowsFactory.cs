/*
 * Spawns minigame arrows at a fixed interval, each with a percent chance, at random positions
 * inside configured ranges. Callers set the type, movement and launch properties, assign the
 * prefab, call start, and then drive Update every frame; Stop pauses spawning. TimeMultiple speeds
 * the game up through shorter spawn steps, faster vertical speed and stronger acceleration.
 * Subclasses supply the actual arrow through CreateArrow.
 */
using System;
using UnityEngine;

public class ArrowType
{
    public const int INTERGRAL = 0;
    public const int BUFF_INTERGRAL = 1;
    public const int BUFF_COUNT = 2;
}

public class ArrowsFactory:PListNode{

    public const int ArrowsFactoryType_Integraltion = 1;
    public const int ArrowsFactoryType_Integraltion_Buff = 2;
    public const int ArrowsFactoryType_Count_Buff = 3;

    private int Type;

	// y range
	private int StartPosYBottom;
	private int StartPosYTop;
	private int EndPosYBottom;
	private int EndPosYTop;
	
	// x range
	private int PosXRight;
	private int PosXLeft;

	private Vector3 Speed;
	private float AccelerationY;

    /// <summary>
    /// Reset to 1 by each SetMoveProperty call.
    /// </summary>
    public float TimeMultiple;

	// controll new arrow
	public int Interval;
	public int Rate;	// 0 ~ 100 percents.
	
	private bool IsLoop;
	private int LastCreateTime;
	
	protected UnityEngine.GameObject ArrowPrefab_;
	
	public UnityEngine.GameObject ArrowPrefab
	{
		set
		{
			ArrowPrefab_ = value;
			// Setting the template also moves it to local z 1000. Spawned arrows get z 0 from
			// Arrow.SetProperty.
			ArrowPrefab_.transform.localPosition = new Vector3(0,0, 1000);
		}
	}

    public void SetType(int type)
    {
        this.Type = type;
    }
	
	public void SetMoveProperty(int startYBottom, int startYTop, 
	                            int endYBottom, int endYTop, 
								int xLeft , int xRight , 
								Vector3 speed, 
								int accY)
	{
		this.StartPosYBottom = startYBottom;
		this.StartPosYTop = startYTop;
		this.EndPosYBottom = endYBottom;
		this.EndPosYTop = endYTop;
		this.PosXRight = xRight;
		this.PosXLeft = xLeft;
		this.Speed = speed;
		this.AccelerationY = accY;
        this.TimeMultiple = 1.0f;
	}
	
	public void SetLaunchProperty(int interval, int rate)
	{
		this.Interval = interval;
		this.Rate = rate;
	}
	
	public void start(int time = 0)
	{
		// A positive time delays the first spawn by that many milliseconds of GameTimer.mtime.
		this.LastCreateTime = GameTimer.mtime + time;
		this.IsLoop = true;
	}
	
	public void Stop()
	{
        Debug.Log("arrowfactry Stop");
		this.IsLoop = false;
	}

    // interval : milisecond
	public void Update()
	{
        if(this.IsLoop == false) return;
		
		int Delta = GameTimer.mtime - this.LastCreateTime;
        // Count is measured in whole base intervals, but the clock advances by the shorter step,
        // so the leftover time carries into later frames. For example, Interval 1000 and
        // TimeMultiple 1.4 give a step of 800; a Delta of 2100 gives a count of 2 and moves the
        // clock by 1600. Interval must not be zero.
        int newinv = (int)(this.Interval * (1 - (this.TimeMultiple - 1.0f) * 0.5));
		int count = Delta / this.Interval;
		this.LastCreateTime = this.LastCreateTime + count * newinv;
		
		// At most five spawns happen per frame; the clock has already advanced for the full count,
		// so the excess is dropped.
		if(count > 5) count = 5;
		if(count > 0)
			this.Create(count);
	}

    protected virtual Arrow CreateArrow()
    {
        Debug.Log("base CreateArrow");
        return null;
    }
	
	private void Create(int count)
	{
		for(int i = 0;i < count; i ++)
		{
			int roat = UnityEngine.Random.Range(0, 100);
			// The roll is 0 to 99 and is skipped only when above Rate, so Rate 0 still spawns on a
			// roll of 0 and Rate 100 always spawns.
			if(roat > this.Rate) continue;

			int startPosY = UnityEngine.Random.Range(this.StartPosYBottom, 
			                                         this.StartPosYTop);
			int startPosx = UnityEngine.Random.Range(this.PosXLeft, 
			                                        this.PosXRight);
			int endPosY = UnityEngine.Random.Range(this.EndPosYBottom, 
			                                       this.EndPosYTop);
			// The int ranges exclude their upper bound, while this float range includes it; the
			// horizontal speed is picked anywhere in ±Speed.x.
			float SpeedX = UnityEngine.Random.Range(-this.Speed.x, 
			                                        this.Speed.x);
			
			Arrow ar = this.CreateArrow();
			if(ar != null)
            {
                if (BorrowArrowManager.Instance.ArrowContainter != null)
                {
                    ar.transform.parent = BorrowArrowManager.Instance.ArrowContainter.transform;
                    Vector3 speed = this.Speed;
                    speed.x = SpeedX;
                    // Vertical speed scales by 1 + (TimeMultiple - 1)·0.5 while acceleration
                    // scales by the full multiple; for example, 1.4 gives ×1.2 and ×1.4.
                    speed.y = this.Speed.y * (1.0f + (this.TimeMultiple - 1.0f) * 0.5f);

                    ar.SetProperty(startPosx, startPosY, endPosY, speed,
                        this.AccelerationY * this.TimeMultiple);
                }
            }
		}
	}

    public bool IsIntegralFactory()
    {
        return this.Type == ArrowsFactoryType_Integraltion;
    }
}
