using UnityEngine;

[System.Serializable]
public class MusicaOnOff : MonoBehaviour
{
	public GameObject controlador;					// Variable que apunta al gameobject d'on penjaràn els scripts que reprodueixen la musica
	public GameObject musicOn;						// Gameobject que conté la textura "speakerOn.png"
	public GameObject musicOff;						// Gameobject que conté la textura "speakerOff.png"
	
	public bool onOff = true;						// Boula per posar la música On o Off

	public virtual void Awake ()
	{
		
		// Find returns only active objects, so MusicaMaestro must be active when this Awake runs.
		controlador = GameObject.Find ("MusicaMaestro");	// En aquesta linea s'introdueix el Gameobject ON es situaràn els scripts que reprodueixen la música
	
		musicOn.SetActive(true);							// S'activa l'objecte amb la textura musicOn
		musicOff.SetActive(false);							// Es desactiva la textura musicOff
	}
	
	public virtual void OnMouseDown ()
	{
		// onOff, the active state of controlador and the visible speaker must stay in step; onOff
		// starts true to match the music playing and musicOn shown.
		if (onOff){									// Si la música està On, es desactiva, es canvien les textures i la boleana
	
			controlador.SetActive(false); 			// Desactiva la música
			onOff = false;							// Boleana igual a false
			 
			musicOn.SetActive(false);				// Desactiva l'objecte amb la textura musicOn
			musicOff.SetActive(true);				// L'objecte amb la textura musicOff, s'activa
		}
		else{										// Sino, es reactiva, es canvien les textures i la boleana
			
			controlador.SetActive(true); 			// Reactiva la música
			onOff = true;							// Boleana igual a true
			 
			musicOn.SetActive(true);				// Reactiva l'objecte amb la textura musicOn
			musicOff.SetActive(false);				// Desactiva l'objecte amb la textura musicOff		
		}

	}
}
