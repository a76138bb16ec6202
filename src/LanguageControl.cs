using UnityEngine;

[System.Serializable]
public class LanguageControl : MonoBehaviour
{
	/// <summary>
	/// Static, so the choice persists across scene loads; PlayNum accepts only 1 to 4.
	/// </summary>
	[System.NonSerialized]
	public static int  languageChosen = 1;
	
	// Llengua per defecte : 1 -> Catala 
	//                       2 -> Castella
	//                       3 -> Anglès
	//                       4 -> Euskera
	// Per afegir una nova llengua, s'ha de modificar l'array "numero[]" del Script "PlayNum.cs"
}
