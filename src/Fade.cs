/*
 * Draws a full-screen texture on each GUI pass, with its alpha moving toward clear or opaque at
 * fadeSpeed per second; fadeIn and fadeOut only set the direction.
 */
using UnityEngine;

[System.Serializable]
public class Fade : MonoBehaviour
{
	public Texture2D fadeOutTexture;
	
	public float fadeSpeed = 0.3f;
	
	public int drawDepth = -1000;
	
	private float alpha = 1.0f;
	private int fadeDir = -1;

	public virtual void OnGUI ()
	{
		alpha += (fadeDir) * fadeSpeed * Time.deltaTime;		
		// Clamp stops alpha at 0 or 1, and it rests there until the direction flips.
		alpha = Mathf.Clamp01(alpha);	
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);	
	}
	
	public virtual void fadeIn ()
	{
		fadeDir = -1;		
	}
	
	public virtual void fadeOut ()
	{
		fadeDir = 1;			
	}
	
	public virtual void Start ()
	{
		alpha = 1;
		fadeIn();
	}
}
