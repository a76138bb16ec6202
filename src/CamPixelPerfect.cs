/*
 * Sets portrait screen orientation when its object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class CamPixelPerfect : MonoBehaviour
{
	public virtual void Start()
	{
		Screen.orientation = ScreenOrientation.Portrait;
	}
}
