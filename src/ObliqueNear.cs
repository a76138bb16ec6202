using UnityEngine;

[System.Serializable]
public class ObliqueNear : MonoBehaviour
{
	public Transform plane;
	
	/// <summary>
	/// Returns projection with its near plane replaced by clipPlane, a camera-space plane given as
	/// (nx, ny, nz, d).
	/// </summary>
	public virtual Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane)
	{
		Vector4 q = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1.0f, 1.0f);
		Vector4 c = clipPlane * (2.0f / (Vector4.Dot (clipPlane, q)));
		// third row = clip plane - fourth row
		projection[2] = c.x - projection[3];
		projection[6] = c.y - projection[7];
		projection[10] = c.z - projection[11];
		projection[14] = c.w - projection[15];

		return projection;
	}
	
	public virtual void OnPreCull ()
	{
		Matrix4x4 oldProj = camera.projectionMatrix;
		Matrix4x4 camViewMatrix = camera.worldToCameraMatrix;

		Vector3 cpos = camViewMatrix.MultiplyPoint(plane.position);
		
		// by default, the up is pointing down into an upside-down world
		Vector3 cnormal = camViewMatrix.MultiplyVector(-Vector3.up);
		cnormal.Normalize();
		
		// equation of the near clipping plane formed by cpos and cnormal
		Vector4 cplane = (Vector4)cnormal;
		// w puts the plane through plane.position: dot(cnormal, cpos) + w = 0.
		cplane.w = -Vector3.Dot (cnormal, cpos);
		
		camera.projectionMatrix = CalculateObliqueMatrix(oldProj, cplane);
	}
}
