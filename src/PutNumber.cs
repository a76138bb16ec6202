/*
 * Marks a slot in the three-digit game, whose expected piece name and object are set by
 * GenerateRdnNums. When that piece enters, the slot plays its effect and sound, lets the balloons
 * rise, and after 5 seconds destroys the piece and asks GameLogic's GenerateRdnNums for the next
 * number.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PutNumber : MonoBehaviour
{
		public AudioClip[] sonidos;
		public GameObject tmp;
		public GameObject particula;
		public string numeroAPoner;
		bool done;
		GenerateRdnNums cntrl;
	
		public virtual void Start ()
		{
				AudioSource aux = (AudioSource)this.gameObject.AddComponent (typeof(AudioSource));
				aux.panLevel = 0;
				cntrl = (GenerateRdnNums)GameObject.Find ("GameLogic").GetComponent (typeof(GenerateRdnNums));
		}

		public virtual IEnumerator OnTriggerEnter2D (Collider2D other)
		{
				if (other.name == numeroAPoner) {
						Instantiate (particula, transform.position, transform.rotation);
						GetComponent<AudioSource>().PlayOneShot (sonidos [0], 0.3f);

						done = true;
						tmp.GetComponent<NumPropiedades>().mueveGlobitos = true;
			yield return new WaitForSeconds(5);
			
			Destroy (tmp);
			cntrl.GeneraLosNumerosAPoner ();
			}
		}
}
