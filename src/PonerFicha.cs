using System;
using UnityEngine;

[Serializable]
public class PonerFicha : MonoBehaviour
{
	public AudioClip[] sonidos;


	public GameObject tmp;


	public GameObject particula;


	public string numeroAPoner;


	private bool done;


	/// <summary>
	/// The controller is found through the object named ControlLogica.
	/// </summary>
	private ControlFichas cntrl;


	public new virtual void Start()
	{
		var source = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		source.panLevel = 0;
		// Resolved once here, so numeroAPoner must be set before Start.
		tmp = GameObject.Find(numeroAPoner);
		cntrl = (ControlFichas) GameObject.Find("ControlLogica").GetComponent(typeof(ControlFichas));
	}
}
