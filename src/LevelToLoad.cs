/*
 * Loads the scene escenaAVolver one second after a click or an Escape press.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelToLoad : MonoBehaviour
{
	public string escenaAVolver;

	public virtual void OnMouseDown ()
	{
		StartCoroutine(Go());
	}
	
	public virtual void Update ()
	{
		// GetKey starts a new coroutine on every frame that Escape is held.
		if (Input.GetKey (KeyCode.Escape)){
			StartCoroutine(Go());
		}
	}
	
	public virtual IEnumerator Go ()
	{
		if (escenaAVolver != null){
			yield return new WaitForSeconds(1);
				Application.LoadLevel(escenaAVolver);
		}
	}
}
