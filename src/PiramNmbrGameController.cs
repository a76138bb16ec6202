/*
 * Ends the pyramid game once ten numbers are placed: PutNmbr1 starts Control after each placement,
 * and the tenth run celebrates, drops the tagged pieces and then shows the final screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PiramNmbrGameController : MonoBehaviour
{
		public int contador;
		/*
		 * Sonidos
		 * 0 -Ganar 
		 */
		public AudioClip[] sounds;
		public GameObject confetti;
		public GameObject globitos;
		public GameObject pantallaFinal;
	public AudioClip cayendo;
	public GameObject[] fichas;
	public bool mueve;
	
		public virtual void Start ()
		{
				Screen.orientation = ScreenOrientation.LandscapeLeft;
				if (pantallaFinal != null)
						pantallaFinal.SetActive (false);
			
			fichas = new GameObject[10];
			// Only pieces tagged fichitas that exist at Start are collected, and these are the
			// ones moved while mueve is set.
			fichas = GameObject.FindGameObjectsWithTag("fichitas");
		}
	
		public virtual void Update ()
		{
			if (mueve) {
				for(int i = 0; i < (fichas).Length; i++)
					{
					
					float speed = UnityEngine.Random.Range(1, 100);
	    			fichas[i].transform.Translate(-Vector2.up *Time.deltaTime * speed * 5 );
					}
			}
		}
	
		public virtual IEnumerator Control ()
		{
				contador++;
				// Counts below 10 only increment; every call from the tenth on runs the
				// celebration.
				if (contador >= 10) {
						if (confetti != null) 
								Instantiate (confetti, transform.position, transform.rotation);
						if (globitos != null)
								Instantiate (globitos, transform.position, transform.rotation);
						GetComponent<AudioSource>().PlayOneShot (sounds [0]);
				
				yield return new WaitForSeconds (2);
				
					GetComponent<AudioSource>().PlayOneShot(cayendo,0.5f);
					mueve = true;
				yield return new WaitForSeconds(2);
				
						if (pantallaFinal != null) {
								// The final screen appears 5 seconds after the pieces start
								// falling: 2 seconds, then 3 more.
								yield return new WaitForSeconds (3);

								pantallaFinal.SetActive (true);
						}
				}
		}
}
