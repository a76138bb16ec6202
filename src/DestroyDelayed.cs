/*
 * Destroys its own object a set number of seconds, default 20, after Start.
 */
using UnityEngine;

[System.Serializable]
public class DestroyDelayed : MonoBehaviour
{
	public int time;

		public DestroyDelayed ()
		{
				time = 20;
		}

		public virtual void Start ()
		{
				Destroy (gameObject, time);
		}
}
