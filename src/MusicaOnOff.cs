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
		
		// Find returns only active objects, so the persistent player, which stays inactive while the
		// music is off, is taken from MusicaMaestro's instance once it has one.
		controlador = MusicaMaestro.GetInstance() ? MusicaMaestro.GetInstance().gameObject : GameObject.Find ("MusicaMaestro");	// En aquesta linea s'introdueix el Gameobject ON es situaràn els scripts que reprodueixen la música
		onOff = controlador.activeSelf;						// La boleana pren l'estat actual de la música
	
		musicOn.SetActive(onOff);							// L'objecte amb la textura musicOn s'activa si la música està On
		musicOff.SetActive(!onOff);							// La textura musicOff s'activa si la música està Off
	}
	
	public virtual void OnMouseDown ()
	{
		// onOff, the active state of controlador and the visible speaker must stay in step; Awake
		// sets all three from controlador's state.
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
