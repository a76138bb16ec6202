/*
 * Clicking stores language index 2, waits half a second, then loads scene Menu1al9.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SelectEN : MonoBehaviour
{
	public virtual IEnumerator OnMouseDown()
	{
		LanguageControl.languageChosen = 2;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Menu1al9");
	}
}
