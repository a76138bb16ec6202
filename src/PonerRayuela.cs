/*
 * Makes one hopscotch square react to the child stepping on it. A trigger entry counts only when
 * RayuelaController's contador equals this square's number: the square then shows an effect, plays
 * and displays the number's word and calls Control to move the target on. OnGUI shows the word for
 * about two seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PonerRayuela : MonoBehaviour
{
		public AudioClip[] sonidos;
		public GameObject tmp;
		public GameObject particula;
		public int numeroAPoner;
		public AudioClip[] numeroPuesto;
		public string mostrar;
		public GUISkin pellejo;
		public bool showNumbers;
		bool done;		//Tal anteriormente (sirve para saber si ya has pasado sobre la casilla)
		RayuelaController cntrl;
	
		public virtual void Start ()
		{
				gameObject.AddComponent (typeof(AudioSource));
				audio.panLevel = 0;
				// The controller is looked up once by the object name Control, which has to exist
				// when this square starts.
				cntrl = (RayuelaController)GameObject.Find ("Control").GetComponent (typeof(RayuelaController));
		}

		public virtual void OnTriggerEnter2D (Collider2D other)
		{
				// contador starts at 1, climbs to 10 and comes back, so squares 2 to 9 match
				// twice, 10 once, and 1 at the start and again to end the game; a square entered
				// out of turn plays the quieter second sound only until it has been hit in turn
				// once.
				if (cntrl.contador == numeroAPoner) {
						tmp = (GameObject)Instantiate (particula, transform.position, transform.rotation);
						tmp.transform.localScale = new Vector3 (10, 10, 0);
						audio.PlayOneShot (sonidos [0], 0.3f);
						done = true;
						if (mostrar != null)
								mostrar = null;
						if (showNumbers)
								showNumbers = false;
						Debug.Log ("He alcanzado el numero " + numeroAPoner);
						VocearNumero ();
						cntrl.Control ();

				} else if (!object.Equals (other.name, numeroAPoner) && !done)
						audio.PlayOneShot (sonidos [1], 0.1f);
		}

		public virtual void VocearNumero ()
		{
				showNumbers = true;	
				mostrar = null;

		        // Languages 1 to 4 index numeroPuesto directly, and any other value falls back to
		        // entry 1. The clip's asset name is the word shown on screen; a missing clip shows none.
		        if (LanguageControl.languageChosen == 1) {
						if (numeroPuesto [LanguageControl.languageChosen] != null)
			            audio.PlayOneShot (numeroPuesto[LanguageControl.languageChosen], 1);
						mostrar = numeroPuesto [LanguageControl.languageChosen] != null ? numeroPuesto [LanguageControl.languageChosen].name : null;
						
				} else if (LanguageControl.languageChosen == 2) {

						if (numeroPuesto [LanguageControl.languageChosen] != null)
			            audio.PlayOneShot (numeroPuesto[LanguageControl.languageChosen], 1);
						mostrar = numeroPuesto [LanguageControl.languageChosen] != null ? numeroPuesto [LanguageControl.languageChosen].name : null;
				}
				else if (LanguageControl.languageChosen == 3) {
						
						if (numeroPuesto [LanguageControl.languageChosen] != null)
			            audio.PlayOneShot (numeroPuesto[LanguageControl.languageChosen], 1);
						mostrar = numeroPuesto [LanguageControl.languageChosen] != null ? numeroPuesto [LanguageControl.languageChosen].name : null;
				}
				else if (LanguageControl.languageChosen == 4) {
						if (numeroPuesto [LanguageControl.languageChosen] != null)
							audio.PlayOneShot (numeroPuesto [LanguageControl.languageChosen], 1);
						mostrar = numeroPuesto [LanguageControl.languageChosen] != null ? numeroPuesto [LanguageControl.languageChosen].name : null;
				}
				else {
					Debug.Log("jooooooooooooooooooooo");
						if(numeroPuesto[1]!=null)
							audio.PlayOneShot (numeroPuesto [1], 1);
						mostrar = numeroPuesto [1] != null ? numeroPuesto [1].name : null;
				}
		}
		
		public virtual void OnGUI ()
		{
				GUI.skin = pellejo;
				
				if (showNumbers && mostrar != null) {	
						// Each frame the box is drawn starts another DeleteNumber, so the label
						// hides about 2 seconds after it first appears.
						GUI.Box (new Rect (16, 16, Screen.width * 0.35f, Screen.height * 0.15f), mostrar);
						StartCoroutine (DeleteNumber ());
				}
				
		}
		
		public IEnumerator DeleteNumber ()
		{
				yield return new WaitForSeconds (2); 
				
				showNumbers = false;
		}
		
}
