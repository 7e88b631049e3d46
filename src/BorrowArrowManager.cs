using UnityEngine;

/// <summary>
/// Borrow-arrows activity scene: the container the flying arrows live under, the score gathered
/// by arrows landing in the boat, and the splash of arrows falling into the water. Level changes
/// release the arrows (GameManager).
/// </summary>
public class BorrowArrowManager
{
	const string WaterEffect = "res/effect/go_ui_eff_water.go";

	static readonly BorrowArrowManager instance_ = new BorrowArrowManager();

	public static BorrowArrowManager Instance
	{
		get { return instance_; }
	}

	/// <summary>
	/// Parent of the arrows; set up by the activity scene, null elsewhere.
	/// </summary>
	public GameObject ArrowContainter;

	/// <summary>
	/// Score of the arrows caught in the boat this round.
	/// </summary>
	public int Score;

	public void AddScore(int integral)
	{
		Score += integral;
	}

	public void PlayHitWaterEffect(Vector3 localPosition)
	{
		if (ArrowContainter == null)
			return;
		XYSingleAssetLoader.AsyncLoad(WaterEffect, new AsyncLoadRequest.AsyncLoadCallBack(OnWaterEffectLoaded), localPosition);
	}

	void OnWaterEffectLoaded(object context, Object res)
	{
		if (!res || ArrowContainter == null)
			return;
		GameObject go = Object.Instantiate(res) as GameObject;
		if (go == null)
			return;
		go.transform.parent = ArrowContainter.transform;
		go.transform.localPosition = (Vector3)context;
		Object.Destroy(go, 1f);
	}

	/// <summary>
	/// Destroys the arrows still flying and forgets the container and the score.
	/// </summary>
	public void ReleaseArrowResource()
	{
		if (ArrowContainter != null)
			Object.Destroy(ArrowContainter);
		ArrowContainter = null;
		Score = 0;
	}
}

/// <summary>
/// The boat of the borrow-arrows scene: arrows whose local position falls inside its area count.
/// </summary>
public class BorrowArrows : MonoBehaviour
{
	static BorrowArrows instance_;

	public static BorrowArrows Instance
	{
		get { return instance_; }
	}

	/// <summary>
	/// The boat's scoring area in the arrows' local coordinates.
	/// </summary>
	public Rect BoatArea;

	void Awake()
	{
		instance_ = this;
	}

	void OnDestroy()
	{
		if (instance_ == this)
			instance_ = null;
	}

	public bool IsInBoatArea(float x, float y)
	{
		return BoatArea.Contains(new Vector2(x, y));
	}
}

/// <summary>
/// An arrow worth Integral points when it lands in the boat.
/// </summary>
public class IntegralArrow : Arrow
{
	public int Integral;

	public override void OnReceive()
	{
		BorrowArrowManager.Instance.AddScore(Integral);
	}
}
