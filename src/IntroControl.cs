/*
 * Runs an intro the first time the scene starts: the logo, then the blackboard, then the language
 * menu, with each step five seconds apart. The static done flag outlives scene reloads, so later
 * starts go straight to the menu.
 */
using UnityEngine;

[System.Serializable]
public class IntroControl : MonoBehaviour
{
	[System.NonSerialized]
	public static bool done;
	public GameObject logoSolveno;
	public GameObject blackBoardBaby;
	public GameObject idiomasMenu;

	public virtual void Awake ()
	{
		Screen.orientation = ScreenOrientation.Landscape;
	}
	
	public virtual void Start ()
	{
		if (!done){
			Empezar();
		}
		else{
			SinIntro();
		}
	}
	
	
	public virtual void Empezar ()
	{
		done = true;
		logoSolveno.SetActive(true);
		blackBoardBaby.SetActive(false);
		idiomasMenu.SetActive(false);
		// Invoke finds the method by this string, so it must match the method name.
		Invoke("ActivarLogo1", 5);
	}
	
	public virtual void ActivarLogo1 ()
	{
	logoSolveno.SetActive(false);
	blackBoardBaby.SetActive(true);
	Invoke("ActivarIdiomas", 5);
	}
	
	public virtual void ActivarIdiomas ()
	{
		blackBoardBaby.SetActive(false);
		idiomasMenu.SetActive(true);
	}
	
	public virtual void SinIntro ()
	{
		logoSolveno.SetActive(false);
		blackBoardBaby.SetActive(false);
		idiomasMenu.SetActive(true);
	
	}	
}
