/*
 * Runs rounds of a three-digit placing game: it draws three different digits, puts a background
 * number for each into its slot, then hands out the matching pieces one at a time at the spawn
 * point. Each slot's PutNumber is told which piece it waits for, and when that piece lands it
 * calls GeneraLosNumerosAPoner for the next one. The fourth call ends the round: a sound plays,
 * the tagged pieces fall, the round's clones are destroyed and new digits are drawn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

[Serializable]
public class GenerateRdnNums : MonoBehaviour
{
	//numeros
	public Transform[] slotsNumbers;
	public Transform spawnPoint;
	public int[] randomNums = new int[3];
	public GameObject[] numerosDeFondo, numerosAPoner;
	//sounds
	public AudioClip finJuego;
	public AudioClip cayendo;
	public GameObject[] fichas;
	public bool mueve;
	
	//controlar numeros sorteados
	int numerosColocados;
	
	public virtual void Start ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		GenerateRndNums2();
		
	}
	
	public virtual void Update ()
	{
		if (mueve) {
			// While mueve is set, each tagged piece falls with a fresh random speed every frame, 1
			// to 99 from the integer Range, times 10 units per second.
			for(int i = 0; i < (fichas).Length; i++)
				{					
				float speed = UnityEngine.Random.Range(1, 100);
    			fichas[i].transform.Translate(-Vector2.up *Time.deltaTime * speed * 10 );
				}
		}
	}
	//PONER NUMREROS GENERADOS EN SLOTS
	public virtual void PonerLosNumerosGeneradosEnLasCasillas ()
	{
		Instantiate (numerosDeFondo [randomNums [0]], slotsNumbers [0].position, Quaternion.identity);
		Instantiate (numerosDeFondo [randomNums [1]], slotsNumbers [1].position, Quaternion.identity);
		Instantiate (numerosDeFondo [randomNums [2]], slotsNumbers [2].position, Quaternion.identity);
	}
	
	//GENERAR NUMERO QUE SE COLOCALRA EN LAS CASILLAS
	public virtual void GeneraLosNumerosAPoner ()
	{
		if (numerosColocados == 0) {
			//el slotNumbers 0 es el de decenas -> aqui va el numero del randomNums[0]
			Instantiate (numerosAPoner [randomNums [0]], spawnPoint.position, Quaternion.identity);
			// Instantiate names the copy after the prefab plus "(Clone)", so the new piece is
			// looked up by that name, and the slot then waits for a piece with exactly that name.
			GameObject tmp= GameObject.Find(numerosAPoner[randomNums[0]].name+"(Clone)");
			slotsNumbers[0].GetComponent<PutNumber>().numeroAPoner = tmp.name;
			slotsNumbers[0].GetComponent<PutNumber>().tmp = tmp;

			numerosColocados++;
			
		}
		else if (numerosColocados == 1) {
			//el slotNumbers 1 es el de las unidades -> aqui va el numero del randomNums[1]
			Instantiate (numerosAPoner [randomNums [1]], spawnPoint.position, Quaternion.identity);
			GameObject tmp= GameObject.Find(numerosAPoner[randomNums[1]].name+"(Clone)");
			slotsNumbers[1].GetComponent<PutNumber>().numeroAPoner = tmp.name;
			slotsNumbers[1].GetComponent<PutNumber>().tmp = tmp;

			numerosColocados++;
		}
		else if (numerosColocados == 2) {
			//el slotNumbers 2 es el de las centenas-> aqui va el numero del randomNums[2]
			Instantiate (numerosAPoner [randomNums [2]], spawnPoint.position, Quaternion.identity);
			GameObject tmp= GameObject.Find(numerosAPoner[randomNums[2]].name+"(Clone)");
			slotsNumbers[2].GetComponent<PutNumber>().numeroAPoner = tmp.name;
			slotsNumbers[2].GetComponent<PutNumber>().tmp = tmp;

			numerosColocados++;
		}

		else if (numerosColocados > 2)
		{
			// Reached on the call made after the third piece is placed; the counter is reset
			// before the reset coroutine starts.
			numerosColocados = 0;
			GetComponent<AudioSource>().PlayOneShot(finJuego);
			StartCoroutine (ComienzaElCicloOtraVez ());
		}				
	}

	//RESET DEL JUEGO
	public IEnumerator ComienzaElCicloOtraVez ()
	{
		yield return new WaitForSeconds (2);

		GameObject[] num = new GameObject[3];
		GameObject[] fondo = new GameObject[3];
		
		mueve = true;
		fichas = new GameObject[3];
		fichas = GameObject.FindGameObjectsWithTag("fichitas");
		GetComponent<AudioSource>().PlayOneShot(cayendo,0.5f);
		
		yield return new WaitForSeconds(3);
		for( int i = 0; i<3;i++)
		{
			mueve = false;
			// The round's clones are found by the same prefab-plus-"(Clone)" names and destroyed
			// so the next round starts with empty slots.
			num[i]=  GameObject.Find(numerosAPoner[randomNums[i]].name+"(Clone)");
			fondo[i]=  GameObject.Find(numerosDeFondo[randomNums[i]].name+"(Clone)");
			Destroy(num[i]);
			Destroy(fondo[i]);
		}
		
		yield return new WaitForSeconds (2);
		GenerateRndNums2 ();
	}
	
	
	//NUEVA FORMA DE GENERAR NUMEROS
	public virtual void GenerateRndNums2 ()
	{
		string usados = "-";
        	int rdm=new int();
		for(int i = 0; i < randomNums.Length; i++)
		{
			
			// The integer Range excludes its upper bound, so digits run 0 to 8; usados records
			// each pick as "-d-", for example "-3-5-", and a repeat is redrawn, giving three
			// different digits.
			rdm = UnityEngine.Random.Range(0,9);
			while(usados.Contains("-"+rdm+"-"))
			{
			rdm = UnityEngine.Random.Range(0,9);
			}
			usados += rdm + "-";
			randomNums[i] = rdm;
		}
		PonerLosNumerosGeneradosEnLasCasillas ();
		GeneraLosNumerosAPoner ();
		
	}
}
