/*
 * A slot for the tile game. When the tile whose name equals numeroAPoner enters its trigger, the
 * slot snaps that tile onto itself, plays a sound, spawns particles and starts
 * ControlFichas.Control once.
 */
using System;
using UnityEngine;

[Serializable]
public class PonerFicha : MonoBehaviour
{
	public AudioClip[] sonidos;


	public GameObject tmp;


	public GameObject particula;


	public string numeroAPoner;


	private bool done;


	private ControlFichas cntrl;


	public virtual void Start()
	{
		var source = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		source.panLevel = 0;
		// The tile and the ControlFichas on "ControlLogica" are each looked up by name once, at
		// start.
		tmp = GameObject.Find(numeroAPoner);
		cntrl = (ControlFichas) GameObject.Find("ControlLogica").GetComponent(typeof(ControlFichas));
	}


	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		// Only this slot's own tile is placed, and only once.
		if (other.name == numeroAPoner && !done)
		{
			tmp.transform.position = transform.position;
			audio.PlayOneShot(sonidos[0], 0.5f);
			Instantiate(particula, transform.position, transform.rotation);
			done = true;
			StartCoroutine(cntrl.Control());
		}
	}
}
