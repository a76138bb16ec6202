/*
 * Counts fingers tapped through TocarDedos, up to ten. Each Contar call speaks the current number
 * in the chosen language and puts it in an on-screen label. Once the count reaches ten, Termina
 * plays the finale and spawns balloons and confetti. Three seconds later it hides the label and
 * shows the finPartida object, which Start hides.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ManosControlLogica : MonoBehaviour
{
	public int contador;


	public AudioClip[] sonidoNumerosSP;


	public AudioClip[] sonidoNumerosEN;


	public AudioClip[] sonidoNumerosFR;


	public AudioClip[] sonidoNumerosDE;


	public AudioClip sonidoFinal;


	public GameObject confeti;


	public GameObject globitos;


	public GameObject finPartida;


	public string mostrar;


	public GUISkin pellejo;


	public Vector2 pos;


	public virtual void Start()
	{
		Screen.orientation = ScreenOrientation.Landscape;
		gameObject.AddComponent(typeof(AudioSource));
		audio.panLevel = 0;
		finPartida.SetActive(false);
	}


	public virtual void Contar()
	{
		// The cap keeps contador within 1–10, so SonarNumero's contador - 1 index stays inside
		// each language's ten clips.
		if (contador < 10)
		{
			contador = contador + 1;
		}
		SonarNumero();
		if (contador >= 10)
		{
			StartCoroutine(Termina());
		}
	}


	public virtual IEnumerator Termina()
	{
		audio.PlayOneShot(sonidoFinal, 0.5f);
		Instantiate(globitos, transform.position, transform.rotation);
		Instantiate(confeti, transform.position, transform.rotation);
		yield return new WaitForSeconds(3);
		mostrar = null;
		finPartida.SetActive(true);
	}


	public virtual void SonarNumero()
	{
		// languageChosen 1–4 matches the values set by SelectSP, SelectEN, SelectFR and SelectDE.
		// Any other value changes neither the sound nor the label.
		if (LanguageControl.languageChosen == 1)
		{
			// A missing clip skips the sound and leaves the number alone in the label.
			if (sonidoNumerosSP[contador - 1] != null)
			{
				audio.PlayOneShot(sonidoNumerosSP[contador - 1], 1);
			}
			mostrar = sonidoNumerosSP[contador - 1] != null ? contador + "-" + sonidoNumerosSP[contador - 1].name : contador.ToString();
		}
		else
		{
			if (LanguageControl.languageChosen == 2)
			{
				if (sonidoNumerosEN[contador - 1] != null)
				{
					audio.PlayOneShot(sonidoNumerosEN[contador - 1], 1);
				}
				mostrar = sonidoNumerosEN[contador - 1] != null ? contador + "-" + sonidoNumerosEN[contador - 1].name : contador.ToString();
			}
			else
			{
				if (LanguageControl.languageChosen == 3)
				{
					if (sonidoNumerosFR[contador - 1] != null)
					{
						audio.PlayOneShot(sonidoNumerosFR[contador - 1], 1);
					}
					mostrar = sonidoNumerosFR[contador - 1] != null ? contador + "-" + sonidoNumerosFR[contador - 1].name : contador.ToString();
				}
				else
				{
					if (LanguageControl.languageChosen == 4)
					{
						if (sonidoNumerosDE[contador - 1] != null)
						{
							audio.PlayOneShot(sonidoNumerosDE[contador - 1], 1);
						}
						mostrar = sonidoNumerosDE[contador - 1] != null ? contador + "-" + sonidoNumerosDE[contador - 1].name : contador.ToString();
					}
				}
			}
		}
	}


	public virtual void OnGUI()
	{
		GUI.skin = pellejo;
		if (mostrar != null)
		{
			// The label sits 35% in from the left and 16 pixels from the top, and is a third of
			// the screen wide.
			GUI.Box(new Rect(Screen.width * 0.35f, 16, Screen.width * 0.33f, Screen.height * 0.15f), mostrar);
		}
	}
}
