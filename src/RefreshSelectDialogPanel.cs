/*
 * Panel that exposes the most recently awakened instance through the static Instance, null until
 * some instance's Awake has run; Close only hides it.
 */
using UnityEngine;

public class RefreshSelectDialogPanel : MonoBehaviour {
	
	private static RefreshSelectDialogPanel _instance;
	public RefreshSelectDialogPanel()
	{
	}
	public static RefreshSelectDialogPanel Instance
	{
		get { return _instance; }
	}
	private void Awake()
	{
		_instance = this;
	}
	// Use this for initialization
	void Start ()
	{	
		
	}
	
	private void Close()
	{
		gameObject.SetActive(false);
	}
}
