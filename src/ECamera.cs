/*
 * Pairs a Unity camera with a flag marking it as GUI camera.
 */
using System;
using UnityEngine;

[Serializable]
public class ECamera
{
	public Camera camera;
	
	public bool guiCamera;
	
	public ECamera(Camera cam, bool gui)
	{
		camera = cam;
		guiCamera = gui;
	}
}
