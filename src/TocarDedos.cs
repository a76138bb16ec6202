/*
 * A tappable finger. The first click turns it blue, adds one to the ManosControlLogica count,
 * plays the click sound and spawns the boom effect.
 */
using System;
using UnityEngine;

[Serializable]
public class TocarDedos : MonoBehaviour
{
	public AudioClip sonidoClick;


	public ManosControlLogica conector;


	public GameObject boom;


	private bool tocado;


	public virtual void Start()
	{
		gameObject.AddComponent(typeof(AudioSource));
		audio.panLevel = 0;
		audio.volume = 0.5f;
		conector = (ManosControlLogica) GameObject.Find("ControlLogica").GetComponent(typeof(ManosControlLogica));
	}


	public virtual void OnMouseDown()
	{
		// tocado lets each finger count only once, however often it is clicked.
		if (!tocado)
		{
			renderer.material.color = Color.blue;
			conector.Contar();
			if (sonidoClick != null)
			{
				audio.PlayOneShot(sonidoClick, 0.4f);
			}
			tocado = true;
			Instantiate(boom, transform.position, transform.rotation);
		}
	}
}
