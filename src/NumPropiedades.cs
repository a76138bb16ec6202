/*
 * Gives a number piece its balloons and spoken name: Start spawns a row of balloons, a click plays
 * the number's clip in the chosen language and shows the clip's name near the pointer, and the
 * balloons rise once mueveGlobitos is set, as PutNumber and PutNmbr1 do.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NumPropiedades : MonoBehaviour
{
		public AudioClip[] cantaNumero;
		public int numeroGlobitos;
		public GameObject[] spawnGlobitos;
		public GameObject[]  go;
		public bool mueveGlobitos;
		public bool showNumbers;
		public float posX;
		public float posY;
		public GUISkin gui;
	
		public virtual void Start ()
		{
				if (!gameObject.GetComponent (typeof(AudioSource)))
						gameObject.AddComponent (typeof(AudioSource));
				((AudioSource)gameObject.GetComponent (typeof(AudioSource))).audio.panLevel = 0;
				go = new GameObject[numeroGlobitos];
				PosicionarNumeros ();
			
			
		}

		public virtual void Update ()
		{
				if (mueveGlobitos) {
						try {
								for (int i = 0; i < numeroGlobitos; i++)
										go [i].transform.Translate (Vector3.up * Time.deltaTime * 100);

						} catch (System.Exception) {
						}
				}
		}
	
	
		public virtual void OnMouseDown ()
		{
				GetComponent<AudioSource>().PlayOneShot (cantaNumero [LanguageControl.languageChosen], 1);
				showNumbers = true;
		
		}

		public virtual void PosicionarNumeros ()
		{
				for (int i = 0; i < numeroGlobitos; i++) {
						// Balloons sit 75 units apart from x = -250 at y = -300: i = 0 lands at
						// -250, i = 2 at -100.
						float posicion = i * 75 - 250;
						spawnGlobitos [i].transform.localScale = new Vector2(50,50);
						go [i] = (GameObject)Instantiate (spawnGlobitos [i], new Vector3 (posicion, -300, 0), Quaternion.identity);
				}
		}

		public virtual void NumeroPuesto ()
		{
				mueveGlobitos = true;
		}
	
		public virtual void OnGUI ()
		{		
				GUI.skin = gui;	
				// Mouse y is flipped because GUI coordinates start at the top of the screen; the
				// box is then drawn up and to the left of the pointer.
				Vector2 position =  new Vector2(Input.mousePosition.x , -(Input.mousePosition.y-Screen.height));
				posX = position.x;
				posY = position.y;
				if (showNumbers) {
						GUI.Box (new Rect (posX - Screen.width * 0.3f, posY - Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.15f), cantaNumero [LanguageControl.languageChosen].name);
						StartCoroutine (DeleteNumber ());
				}
	
		}

		public IEnumerator DeleteNumber ()
		{
				yield return new WaitForSeconds (3); 
				
				showNumbers = false;
		
		}
}
