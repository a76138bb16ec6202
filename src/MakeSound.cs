using UnityEngine;

[System.Serializable]
public class MakeSound : MonoBehaviour
{
	/// <summary>
	/// Needs at least three clips: index 0 on enter, 1 on exit, 2 on click.
	/// </summary>
	public AudioClip[] sounds;
	
	public bool play = true;
	
	public float volumen = 0.3f;

	public virtual void Start ()
	{
		gameObject.AddComponent(typeof(AudioSource));
		audio.volume = 1;
		
		// Per situar els sons en tres dimensions (3D) s'ha de comentar aquesta línea, i el so no 
		// es sentirà bé a tots els altavoces
		audio.panLevel = 0; 						
	}
	
	public virtual void OnMouseEnter ()
	{
		// play alternates, so the exit sound plays only after an enter sound.
		if (play){
			audio.PlayOneShot(sounds[0], volumen);
			play = false;
		}
	}
	
	public virtual void OnMouseExit ()
	{
		if (!play){
			audio.PlayOneShot(sounds[1], volumen);
			play = true;
		}	
	}
	
	public virtual void OnMouseDown ()
	{
		audio.PlayOneShot(sounds[2], volumen);
	}
}
