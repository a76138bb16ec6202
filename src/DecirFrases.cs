using UnityEngine;

[System.Serializable]
public class DecirFrases : MonoBehaviour
{
	public AudioClip fraseADecir;

	public virtual void Start ()
	{
		gameObject.AddComponent(typeof(AudioSource));
		// panLevel 0 makes the AudioSource 2D, so the phrase sounds the same regardless of
		// position.
		audio.panLevel = 0; 						// Per situar els sons en tres dimensions (3D) s'ha de comentar aquesta línea, i el so no 
													// es sentirà bé a tots els altavoces
	}
	
	public virtual void OnMouseDown ()
	{
		Debug.Log ("woooooo");
		audio.PlayOneShot(fraseADecir);
	}
}
