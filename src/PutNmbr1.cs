/*
 * Marks a pyramid slot that accepts only the piece whose name equals numeroAPoner; when it enters,
 * the slot spawns particula and a sound, lets the number's balloons rise, then reports to
 * PiramNmbrGameController and removes the piece.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PutNmbr1 : MonoBehaviour
{
		public AudioClip[] sonidos;
		public GameObject tmp;
		public GameObject particula;
		public string numeroAPoner;
		bool done;
		PiramNmbrGameController cntrl;
	
		public virtual void Start ()
		{
				AudioSource aux = (AudioSource)this.gameObject.AddComponent (typeof(AudioSource));
				aux.panLevel = 0;
				// The piece is found by name once at Start, so it has to be in the scene by then.
				tmp = GameObject.Find (numeroAPoner);
				cntrl = (PiramNmbrGameController)GameObject.Find ("Control").GetComponent (typeof(PiramNmbrGameController));
		}

		public virtual IEnumerator OnTriggerEnter2D (Collider2D other)
		{
				if (other.name == numeroAPoner) {
						Instantiate (particula, transform.position, transform.rotation);
						GetComponent<AudioSource>().PlayOneShot (sonidos [0], 0.3f);
						yield return new WaitForSeconds (1);
						
						tmp.GetComponent<NumPropiedades>().mueveGlobitos = true;
					yield return new WaitForSeconds(5);
					
					
						StartCoroutine (cntrl.Control ());
						Destroy (tmp);
				}	
		}
}
