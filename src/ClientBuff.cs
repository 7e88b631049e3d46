/*
 * Builds a client-side buff from a native protocol object, resolving its config by refid and
 * storing stack, level, caster and an absolute end time.
 */
using System;

public class ClientBuff : PListNode
{
    private float endTime_; //持续时间

    private BuffReference reference_;
    private int refid_; //refID
    private int casterSN_; //castersn
    private int stack_; //层数
    private int level_; //等级

    public static ClientBuff Create(IntPtr obj)
    {
        ClientBuff ret = new ClientBuff();
        ret.refid_ = Proto.Buff.get_refid(obj);
        // Create returns null when the refid has no reference, so unknown ids produce no buff.
        ret.reference_ = Global.buff_r_mgr.GetReference(ret.refid_);
        if (ret.reference_ == null)
        {
            return null;
        }
        ret.stack_ = Proto.Buff.get_stack(obj);
        float tic = Proto.Buff.get_tick(obj);//持续时间
        // The remaining tick becomes an absolute time: at GameTimer.time 100 with tick 5, endTime
        // is 105.
        ret.endTime_ = GameTimer.time + tic;

        ret.level_ = Proto.Buff.get_level(obj); //等级
        ret.casterSN_ = Proto.Buff.get_castersn(obj); //发起者位置
        return ret;
    }

    public float endTime
    {
        get { return endTime_; }
    }

    public BuffReference reference
    {
        get { return reference_; }
    }

    public int refid
    {
        get { return refid_; }
    }

    public int CasterSN
    {
        get { return casterSN_; }
    }

    public int stack
    {
        get { return stack_; }
    }

    public int level
    {
        get { return level_; }
    }

    public void SetStack(int newStack)
    {
        stack_ = newStack;
    }

    public void SetTick(int tick)
    {
        // Restarts the countdown from the current time rather than extending the old end time.
        endTime_ = GameTimer.time + tick;
    }

    public bool CanRemoveByPlayer()
    {
        // Both flags must be set; for a buff made by Create, reference_ is non-null.
        return reference_.IsBuff && reference_.CanOverride;
    }
}
