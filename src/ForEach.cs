/*
 * Recursively runs an action on a GameObject's descendants, each parent before its children,
 * optionally including the root itself.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

public static class ForEach
{
	public static void ExecuteChildren(GameObject go, Action<GameObject> action, bool includeRoot)
	{
		if (go) 
		{
			if (includeRoot)
				action (go);
			foreach (Transform t in go.transform)
				ExecuteChildren(t.gameObject, action, true);
		}
	}
}
