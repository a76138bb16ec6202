/*
 * Gives a tile a voice and a caption. When PutFicha2 reports it placed, it plays the number clip
 * for the chosen language and shows that clip's name in a box near the pointer for two seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Ficha2Propiedades : MonoBehaviour
{
	public AudioClip[] cantaNumero;


	public bool showNumbers;


	public float posX;


	public float posY;


	public GUISkin gui;


	public virtual void Start()
	{
		if (!gameObject.GetComponent(typeof(AudioSource)))
		{
			gameObject.AddComponent(typeof(AudioSource));
		}
		((AudioSource) gameObject.GetComponent(typeof(AudioSource))).audio.panLevel = 0;
	}


	public virtual void NumeroPuesto()
	{
		audio.PlayOneShot(cantaNumero[LanguageControl.languageChosen], 1);
		// Mouse y counts up from the bottom and GUI y from the top: with a height of 800, mouse y
		// 200 becomes GUI y 600.
		Vector2 guiPosition = new Vector2(Input.mousePosition.x, -(Input.mousePosition.y - Screen.height));
		posX = guiPosition.x;
		posY = guiPosition.y;
		showNumbers = true;
	}


	public virtual void OnGUI()
	{
		GUI.skin = gui;
		if (showNumbers)
		{
			GUI.Box(new Rect(posX - Screen.width * 0.2f, posY - Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.15f), cantaNumero[LanguageControl.languageChosen].name);
			StartCoroutine(DeleteNumber());
		}
	}


	public virtual IEnumerator DeleteNumber()
	{
		yield return new WaitForSeconds(2);
		showNumbers = false;
	}
}
