/*
 * Empty MonoBehaviour with nothing beyond its constructor.
 */
using UnityEngine;

public class EscortRoad : MonoBehaviour 
{
	public EscortRoad()
	{
	}
}
