using UnityEngine;

/// <summary>
/// Empty component kept for scene references.
/// </summary>
public class ForageCar : MonoBehaviour {
	public ForageCar()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}
}
