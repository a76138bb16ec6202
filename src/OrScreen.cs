/*
 * Forces landscape orientation in Awake, before Start methods run.
 */
using System;
using UnityEngine;

[Serializable]
public class OrScreen : MonoBehaviour
{
	public virtual void Awake()
	{
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
