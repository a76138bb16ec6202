/*
 * Counts placed tiles and runs the end-of-game sequence. Each PonerFicha slot starts Control once
 * when its tile lands. On the tenth call it waits, plays the finish sound, spawns balloons and
 * confetti, makes every tagged tile fall, then reloads the current scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ControlFichas : MonoBehaviour
{
	public int contador;


	public AudioClip finalJuego;


	public AudioClip cayendo;


	public GameObject[] fichas;


	public bool mueve;


	public GameObject globitos;


	public GameObject confeti;


	public virtual void Start()
	{
		Screen.orientation = ScreenOrientation.Landscape;
		fichas = new GameObject[10];
		fichas = GameObject.FindGameObjectsWithTag("fichitas");
	}


	public virtual void Update()
	{
		if (mueve)
		{
			for (int i = 0; i < fichas.Length; i++)
			{
				// Speed is redrawn for each tile on each frame from the int range 1–99, so the
				// tiles fall unevenly.
				float speed = UnityEngine.Random.Range(1, 100);
				fichas[i].transform.Translate(-Vector2.up * Time.deltaTime * speed * 10);
			}
		}
	}


	public virtual IEnumerator Control()
	{
		contador = contador + 1;
		if (contador > 9)
		{
			yield return new WaitForSeconds(1);
			audio.PlayOneShot(finalJuego, 0.5f);
			Instantiate(globitos, transform.position, transform.rotation);
			Instantiate(confeti, transform.position, transform.rotation);
			yield return new WaitForSeconds(2);
			audio.PlayOneShot(cayendo, 0.5f);
			mueve = true;
			yield return new WaitForSeconds(5);
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}
