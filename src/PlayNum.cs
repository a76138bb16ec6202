using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class PlayNum : MonoBehaviour
{
	/// <summary>
	/// One clip per language, indexed languageChosen minus 1; the clip's name is also the text
	/// shown.
	/// </summary>
	public AudioClip[] numero;
	public float volumen = 1.0f;
	public string mostrar;
	public GUISkin pellejo;
	public Vector2 pos;
	public bool showNumbers;

	public virtual void OnMouseDown ()
	{
		// Any languageChosen outside 1 to 4 plays and shows nothing.
		if (LanguageControl.languageChosen == 1){
			audio.PlayOneShot(numero[0], volumen);		// La primera posició de l'array "numero[]" SEMPRE es pel valencià
			mostrar = numero[0].name;
			// GUI y runs down from the top and mouse y runs up: on an 800-high screen, mouse y 200
			// becomes 600.
			pos = new Vector2(Input.mousePosition.x, -(Input.mousePosition.y - Screen.height));
			showNumbers = true;							// La boleana per activar el GUI es cambia a on
		}
		else if (LanguageControl.languageChosen == 2){
			audio.PlayOneShot(numero[1], volumen);		// I la segona pel castellà
			mostrar = numero[1].name;
			pos = new Vector2(Input.mousePosition.x, -(Input.mousePosition.y - Screen.height));
			showNumbers = true;
		}

		else if (LanguageControl.languageChosen == 3){
			audio.PlayOneShot(numero[2], volumen);		// I la tercera pel anglès
			mostrar = numero[2].name;
			pos = new Vector2(Input.mousePosition.x, -(Input.mousePosition.y - Screen.height));
			showNumbers = true;
		}
		else if (LanguageControl.languageChosen == 4){
			audio.PlayOneShot(numero[3], volumen);		// I la quarta per Basc (Euskera)
			mostrar = numero[3].name;
			pos = new Vector2(Input.mousePosition.x, -(Input.mousePosition.y - Screen.height));
			showNumbers = true;
		}
	
	
	}
	
	public virtual void OnGUI ()
	{
		GUI.skin = pellejo;
		if (showNumbers){									// Si la boleana showNumbers és true...
			// The box is 30% of screen width and 15% of screen height, with its top-left corner at
			// the click.
			GUI.Box(new Rect(pos.x, pos.y, Screen.width * 0.30f, Screen.height * 0.15f), mostrar);	// ...es mostra el GUI
			StartCoroutine(DeleteNumber());					// Es crida la corutina que desactiva el GUI després de 2 segons
		}
	}
	
	public virtual IEnumerator DeleteNumber ()
	{
		yield return new WaitForSeconds(2);
		showNumbers = false;							// La boleana es cambia a falsa, i el GUI no s'activa
	}
}
