/*
 * Tracks cooldowns as absolute end times on GameTimer.mtime, stored per integer key. Setting total
 * restarts the timer from now, and remain counts down to zero without going negative. Unknown keys
 * return a shared zero cooldown instead of null.
 */
using static Proto;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// CD对象
/// </summary>
public class CDObject
{
	// 构造函数
	public CDObject(int vCD) { total = vCD; }

	int endTime_ = 0;
	int total_ = 0;
	public int total 
	{
		get { return total_; }
		// Setting 3000 at mtime 10000 puts the end at 13000. At 12000, remain is 1000; from 13000
		// on it is 0.
		set { endTime_ = GameTimer.mtime + value; total_ = value; }
	}
	public int remain { get { return endTime_ > GameTimer.mtime ? endTime_ - GameTimer.mtime : 0; } }
	public void Reset() { total = 0; }
}

public class CoolDownManager : IEnumerable<KeyValuePair<int, CDObject>>
{
	private readonly Dictionary<int, CDObject> coolDownData_ = new Dictionary<int,CDObject>();

	public static readonly CDObject ZeroCD = new CDObject(0); 
	// 枚举
	System.Collections.IEnumerator IEnumerable.GetEnumerator() { return coolDownData_.GetEnumerator(); }
    System.Collections.Generic.IEnumerator<KeyValuePair<int, CDObject>> System.Collections.Generic.IEnumerable<KeyValuePair<int, CDObject>>.GetEnumerator() { return coolDownData_.GetEnumerator(); }
	// 操作
	public virtual CDObject this[int keyObj]
	{
		//当指定的索引不存在的时候， 要返回一个CD = 0的对象，不是null
		get { CDObject obj; if (coolDownData_.TryGetValue(keyObj, out obj)) return obj; return ZeroCD; }
		set { coolDownData_[keyObj] = value; }
	}

	public void Clear() { coolDownData_.Clear(); }
}
