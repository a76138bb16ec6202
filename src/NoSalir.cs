/*
 * Quits the application two seconds after the object is clicked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NoSalir : MonoBehaviour
{
	public virtual IEnumerator OnMouseDown ()
	{
		yield return new WaitForSeconds(2);
		Application.Quit();		
	}
}
