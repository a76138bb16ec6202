/*
 * Letterboxes or pillarboxes the attached camera once at startup so its viewport keeps the
 * targetAspectX:targetAspectY ratio (16:9 by default), centred in the window. On a 4:3 window,
 * scaleHeight = 1.333 / 1.778 = 0.75, so the viewport gets height 0.75 at y 0.125.
 */
using System;
using UnityEngine;

[Serializable]
public class CamControll : MonoBehaviour
{


	public float targetAspectX;


	public float targetAspectY;


	public CamControll()
	{
		targetAspectX = 16f;
		targetAspectY = 9f;
	}


	public virtual void Start()
	{
		var targetAspect = targetAspectX / targetAspectY;
		var windowAspect = (float) Screen.width / Screen.height;
		var scaleHeight = windowAspect / targetAspect;
		var cam = (Camera) GetComponent(typeof(Camera));
		if (scaleHeight < 1f)
		{
			var rect = cam.rect;
			rect.width = 1f;
			rect.height = scaleHeight;
			rect.x = 0;
			rect.y = (1f - scaleHeight) / 2f;
			cam.rect = rect;
		}
		else
		{
			var scaleWidth = 1f / scaleHeight;
			var rect = cam.rect;
			rect.width = scaleWidth;
			rect.height = 1f;
			rect.x = (1f - scaleWidth) / 2f;
			rect.y = 0;
			cam.rect = rect;
		}
	}
}
