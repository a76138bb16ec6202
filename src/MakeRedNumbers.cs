/*
 * Tints the object colorActivo while the mouse hovers, and on exit restores the material color
 * captured at Start.
 */
using UnityEngine;

[System.Serializable]
public class MakeRedNumbers : MonoBehaviour
{
	public Color colorActivo = Color.red;
		
	public Color colorNormal;

	public virtual void Start ()
	{
		colorNormal = renderer.sharedMaterial.color;
	}
	
	public virtual void OnMouseEnter ()
	{
		renderer.material.color = colorActivo;
	}
	
	public virtual void OnMouseExit ()
	{
		renderer.material.color = colorNormal;
	}
}
