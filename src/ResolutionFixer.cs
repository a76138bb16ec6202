/*
 * Rescales and repositions its object once at start for a screen whose aspect differs from the
 * WorkingXorRatio:WorkingYorRatio design ratio. Each enabled flag applies the factor f =
 * (width/height)/(X/Y), or its inverse, to one scale axis. It also stretches the object's distance
 * from MainCamera along x or y by the same factor. The Rotated flags pair the factor with the
 * other scale axis.
 */
using System;
using UnityEngine;

[Serializable]
public class ResolutionFixer : MonoBehaviour
{

	public int WorkingXorRatio;


	public int WorkingYorRatio;


	public bool ChangeX;


	public bool ChangeY;


	public bool ChangeXRotated;


	public bool ChangeYRotated;


	public Transform MainCamera;


	private int HeightStore;


	private int WidthStore;


	private float ratiox;


	private float ratioy;


	private float xdistance;


	private float ydistance;


	private float newxdistance;


	public virtual void Start()
	{
		HeightStore = Screen.height;
		WidthStore = Screen.width;
		// The values are cross-multiplied so that ratiox/ratioy = f: a 16:9 design on a 1024×768
		// screen gives 1024·9 / (768·16) = 0.75.
		ratiox = Screen.width * WorkingYorRatio;
		ratioy = Screen.height * WorkingXorRatio;
		if (ChangeX)
		{
			Vector3 scale = transform.localScale;
			scale.x = scale.x * ratiox / ratioy;
			transform.localScale = scale;
			xdistance = transform.position.x - MainCamera.position.x;
			newxdistance = xdistance * (ratiox / ratioy);
			Vector3 position = transform.position;
			// Moving by the difference puts the object at camera + distance·f: an object 8 units
			// right of the camera with f = 0.75 ends up 6 units right.
			position.x = position.x + (newxdistance - xdistance);
			transform.position = position;
		}
		if (ChangeY)
		{
			Vector3 scale = transform.localScale;
			scale.y = scale.y * ratioy / ratiox;
			transform.localScale = scale;
			xdistance = transform.position.y - MainCamera.position.y;
			newxdistance = xdistance * (ratioy / ratiox);
			Vector3 position = transform.position;
			position.y = position.y + (newxdistance - xdistance);
			transform.position = position;
		}
		if (ChangeXRotated)
		{
			Vector3 scale = transform.localScale;
			scale.y = scale.y * ratiox / ratioy;
			transform.localScale = scale;
			xdistance = transform.position.x - MainCamera.position.x;
			newxdistance = xdistance * (ratiox / ratioy);
			Vector3 position = transform.position;
			position.x = position.x + (newxdistance - xdistance);
			transform.position = position;
		}
		if (ChangeYRotated)
		{
			Vector3 scale = transform.localScale;
			scale.x = scale.x * ratioy / ratiox;
			transform.localScale = scale;
			xdistance = transform.position.y - MainCamera.position.y;
			newxdistance = xdistance * (ratioy / ratiox);
			Vector3 position = transform.position;
			position.y = position.y + (newxdistance - xdistance);
			transform.position = position;
		}
	}
}
