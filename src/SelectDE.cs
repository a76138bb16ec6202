/*
 * Clicking stores language index 4, waits half a second, then loads scene Menu1al9.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SelectDE : MonoBehaviour
{
	public virtual IEnumerator OnMouseDown()
	{
		LanguageControl.languageChosen = 4;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Menu1al9");
	}
}
