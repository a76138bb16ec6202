/*
 * Reloads the current scene two seconds after the object is clicked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SiJugarOtraVez : MonoBehaviour
{
	public virtual IEnumerator OnMouseDown ()
	{
		yield return new WaitForSeconds(2);
				Application.LoadLevel(Application.loadedLevel);
	}
}
