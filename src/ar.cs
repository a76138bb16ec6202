/*
 * Quits the application three seconds after a click, or while Escape is held.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ar : MonoBehaviour
{
	public virtual void OnMouseDown ()
	{
		StartCoroutine(Salir());
	}
	
	public virtual void Update ()
	{
		// Every frame Escape is held starts another wait.
		if (Input.GetKey (KeyCode.Escape)){
			StartCoroutine(Salir());
		}
	}
	
	public virtual IEnumerator Salir ()
	{
		yield return new WaitForSeconds(3);
				Application.Quit();		
	}
}
