/*
 * Runs rounds of a three-slot placing game. Each round draws three distinct digits, puts their
 * background pictures in the slots and spawns one movable tile at a time. Each PutFicha2 slot
 * calls GeneraLosNumerosAPoner two seconds after its tile lands, so numerosColocados walks 0, 1,
 * 2, 3. The call after the third placement plays the end sound and starts ComienzaElCicloOtraVez,
 * which drops the tiles, clears the clones and begins a new round.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Fichas2Control : MonoBehaviour
{
	public Transform[] slotsNumbers;


	public Transform spawnPoint;


	public int[] randomNums;


	public GameObject[] numerosDeFondo;


	public GameObject[] numerosAPoner;


	public int tmpNum;


	public AudioClip finJuego;


	public AudioClip cayendo;


	public GameObject[] fichas;


	public bool mueve;


	private int numerosColocados;


	public Fichas2Control()
	{
		// Three digits per round, one per slot; GenerateRndNums2 fills every entry.
		randomNums = new int[3];
	}


	public virtual void Start()
	{
		Screen.orientation = ScreenOrientation.Landscape;
		GenerateRndNums2();
		if (!gameObject.GetComponent(typeof(AudioSource)))
		{
			gameObject.AddComponent(typeof(AudioSource));
		}
		((AudioSource) gameObject.GetComponent(typeof(AudioSource))).audio.panLevel = 0;
	}


	public virtual void Update()
	{
		if (mueve)
		{
			for (int i = 0; i < fichas.Length; i++)
			{
				float speed = UnityEngine.Random.Range(1, 100);
				fichas[i].transform.Translate(-Vector2.up * Time.deltaTime * speed * 10);
			}
		}
	}


	public virtual void PonerLosNumerosGeneradosEnLasCasillas()
	{
		Instantiate(numerosDeFondo[randomNums[0]], slotsNumbers[0].position, Quaternion.identity);
		Instantiate(numerosDeFondo[randomNums[1]], slotsNumbers[1].position, Quaternion.identity);
		Instantiate(numerosDeFondo[randomNums[2]], slotsNumbers[2].position, Quaternion.identity);
	}


	public virtual void GeneraLosNumerosAPoner()
	{
		if (numerosColocados == 0)
		{
			Instantiate(numerosAPoner[randomNums[0]], spawnPoint.position, Quaternion.identity);
			// The spawned clone is looked up by its prefab name plus Unity's "(Clone)" suffix. The
			// slot gets that name to match against triggers and the object to snap into place.
			var ficha = GameObject.Find(numerosAPoner[randomNums[0]].name + "(Clone)");
			((PutFicha2) slotsNumbers[0].GetComponent(typeof(PutFicha2))).numeroAPoner = ficha.name;
			((PutFicha2) slotsNumbers[0].GetComponent(typeof(PutFicha2))).tmp = ficha;
			numerosColocados = numerosColocados + 1;
		}
		else
		{
			if (numerosColocados == 1)
			{
				Instantiate(numerosAPoner[randomNums[1]], spawnPoint.position, Quaternion.identity);
				var ficha = GameObject.Find(numerosAPoner[randomNums[1]].name + "(Clone)");
				((PutFicha2) slotsNumbers[1].GetComponent(typeof(PutFicha2))).numeroAPoner = ficha.name;
				((PutFicha2) slotsNumbers[1].GetComponent(typeof(PutFicha2))).tmp = ficha;
				numerosColocados = numerosColocados + 1;
			}
			else
			{
				if (numerosColocados == 2)
				{
					Instantiate(numerosAPoner[randomNums[2]], spawnPoint.position, Quaternion.identity);
					var ficha = GameObject.Find(numerosAPoner[randomNums[2]].name + "(Clone)");
					((PutFicha2) slotsNumbers[2].GetComponent(typeof(PutFicha2))).numeroAPoner = ficha.name;
					((PutFicha2) slotsNumbers[2].GetComponent(typeof(PutFicha2))).tmp = ficha;
					numerosColocados = numerosColocados + 1;
				}
				else
				{
					if (numerosColocados > 2)
					{
						// The counter is reset before the coroutine starts, so the next round
						// begins at the first slot.
						numerosColocados = 0;
						audio.PlayOneShot(finJuego, 0.7f);
						StartCoroutine(ComienzaElCicloOtraVez());
					}
				}
			}
		}
	}


	public virtual IEnumerator ComienzaElCicloOtraVez()
	{
		var num = new GameObject[3];
		var fondo = new GameObject[3];
		yield return new WaitForSeconds(2);
		mueve = true;
		fichas = new GameObject[3];
		fichas = GameObject.FindGameObjectsWithTag("fichitas");
		audio.PlayOneShot(cayendo, 0.5f);
		yield return new WaitForSeconds(3);
		for (int j = 0; j < 3; j++)
		{
			// Clones are found by name, which relies on the round's three digits being distinct.
			num[j] = GameObject.Find(numerosAPoner[randomNums[j]].name + "(Clone)");
			fondo[j] = GameObject.Find(numerosDeFondo[randomNums[j]].name + "(Clone)");
			mueve = false;
			Destroy(num[j]);
			Destroy(fondo[j]);
		}
		yield return new WaitForSeconds(2);
		GenerateRndNums2();
	}


	public virtual void GenerateRndNums2()
	{
		string usados = "-";
		int numero;
		for (int i = 0; i < randomNums.Length; i++)
		{
			// The int overload excludes the upper bound, so digits are 0–8 and both prefab arrays
			// need at least nine entries.
			numero = UnityEngine.Random.Range(0, 9);
			// usados records picks as "-3-7-"; a candidate already in it, such as 3, is redrawn
			// until an unused digit comes up.
			while (usados.Contains("-" + numero + "-"))
			{
				numero = UnityEngine.Random.Range(0, 9);
			}
			usados += numero + "-";
			randomNums[i] = numero;
		}
		// Placing the backgrounds and spawning the first tile here is what starts every round,
		// both from Start and from ComienzaElCicloOtraVez.
		PonerLosNumerosGeneradosEnLasCasillas();
		GeneraLosNumerosAPoner();
	}
}
