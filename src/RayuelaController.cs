using UnityEngine;
using System.Collections;

[System.Serializable]
public class RayuelaController : MonoBehaviour
{
		/// <summary>
		/// Starts at square 1. The sequence is squares 1 to 10, then 9 back to 1, which is 19
		/// squares in total.
		/// </summary>
		public int contador=1;		//Sirve para controlar el numero al que has llegado
		public bool back;
		public GameObject globitosFinal;
		public GameObject confetiFinal;
		public GameObject preguntaFinal;
		public AudioClip sonidoFinal;



		public virtual void Start ()
		{
				Screen.orientation = ScreenOrientation.LandscapeLeft;
				// preguntaFinal must be assigned, or Start throws.
				preguntaFinal.SetActive (false);
		}

		public virtual void Control ()
		{
				//Controla si el personaje llega a la casilla 10 recorriendo hacia delante
				//o controla si el personaje ha llegado hasta la casilla 10 y retrocede hasta la 1
				if ((contador < 10) && (!back)) {
						contador++;
						Debug.Log ("A por otra casilla");
						if (contador == 10)
					back = true;
				} 
				else if (back && contador > 1) {
						
			contador--;
				}
				else {
			Debug.Log("Biennnnnnnnnn. Juego acabado");
			StartCoroutine(AcabaJuego());
				}
		}

		public virtual IEnumerator AcabaJuego ()
		{
				audio.PlayOneShot (sonidoFinal, 0.5f);
				Instantiate (globitosFinal, transform.position, transform.rotation);
				Instantiate (confetiFinal, transform.position, transform.rotation);
				// The question to play again comes once the celebration has had its time.
				yield return new WaitForSeconds (3);
				preguntaFinal.SetActive (true);
		}
}
