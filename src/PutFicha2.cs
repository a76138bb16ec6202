using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PutFicha2 : MonoBehaviour
{
	public AudioClip[] sonidos;


	public GameObject tmp;


	public GameObject particula;


	public string numeroAPoner;


	private bool done;


	private Fichas2Control cntrl;


	public new virtual void Start()
	{
		var source = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		source.panLevel = 0;
		// The controller is found through the object named PuntoPartida.
		cntrl = (Fichas2Control) GameObject.Find("PuntoPartida").GetComponent(typeof(Fichas2Control));
	}


	public new virtual IEnumerator OnTriggerEnter2D(Collider2D other)
	{
		// Removing the trigger stops a second entry from placing again.
		Destroy(collider2D);
		tmp.transform.parent = transform;
		// Reparenting is done first so the tile then follows this slot.
		tmp.transform.position = Vector2.zero;
		tmp.transform.position = transform.position;
		audio.PlayOneShot(sonidos[0], 0.5f);
		Instantiate(particula, transform.position, transform.rotation);
		yield return new WaitForSeconds(2);
		// The two-second wait lets the sound and particles play before the next tile appears.
		cntrl.GeneraLosNumerosAPoner();
	}

	public PutFicha2() : base()
	{
	}
}
