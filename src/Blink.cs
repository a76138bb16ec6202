/*
 * Pulses the object's colour between gray and white until it is clicked, which stops the pulse and
 * leaves it gray.
 */
using UnityEngine;

[System.Serializable]
public class Blink : MonoBehaviour
{
	
	public bool blink;

		public Blink ()
		{
				blink = true;
		}

		public virtual void Update ()
		{
				if (blink)
						Blinking ();
		}

		public virtual void Blinking ()
		{
				// PingPong over 1 gives one full gray-white-gray cycle every 2 seconds.
				gameObject.renderer.material.color = Color.Lerp (Color.gray, Color.white, Mathf.PingPong (Time.time, 1));
		}

		public virtual void OnMouseDown ()
		{
				blink = false;
				gameObject.renderer.material.color = Color.gray;
		}
}
