/*
 * A slot for the Fichas2Control rounds. Fichas2Control hands it a tile name and object. When that
 * tile enters the trigger, the slot snaps and parents the tile, voices it through
 * Ficha2Propiedades, then after two seconds asks Fichas2Control for the next tile.
 */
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


	public virtual void Start()
	{
		var source = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		source.panLevel = 0;
		cntrl = (Fichas2Control) GameObject.Find("PuntoPartida").GetComponent(typeof(Fichas2Control));
	}


	public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
	{
		// Only the tile handed to this slot is placed, and once: the next round hands it another.
		if (other.name != numeroAPoner) yield break;
		numeroAPoner = null;
		// Parenting keeps the tile attached to the slot.
		tmp.transform.parent = transform;
		tmp.transform.position = Vector2.zero;
		tmp.transform.position = transform.position;
		audio.PlayOneShot(sonidos[0], 0.5f);
		Instantiate(particula, transform.position, transform.rotation);
		((Ficha2Propiedades) tmp.GetComponent(typeof(Ficha2Propiedades))).NumeroPuesto();
		yield return new WaitForSeconds(2);
		cntrl.GeneraLosNumerosAPoner();
	}
}
