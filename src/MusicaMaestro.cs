/*
 * Plays background music across scenes from a single persistent object. It picks a random clip
 * from musica at start and another whenever playback stops, which can repeat the same song.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicaMaestro : MonoBehaviour
{

	public AudioClip[] musica;


	public int cancionSeleccionada;


	[NonSerialized]
	public static MusicaMaestro instance;


	public static MusicaMaestro GetInstance()
	{

		return instance;
	}


	public virtual void Awake()
	{
		// A copy arriving with a later scene load destroys itself, so the first instance and its
		// music keep running.
		if (instance != null && instance != this)
		{
			Destroy(gameObject);

		}
		else
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
			gameObject.AddComponent(typeof(AudioSource));
		}
	}


	public virtual void Start()
	{
		audio.panLevel = 0;
		audio.volume = 0.05f;
		audio.dopplerLevel = 0;
		cancionSeleccionada = UnityEngine.Random.Range(0, musica.Length);
		audio.clip = musica[cancionSeleccionada];
		audio.Play();
	}


	public virtual void Update()
	{
		if (!audio.isPlaying)
		{
			PlayNextSong();
		}
	}


	public virtual void PlayNextSong()
	{
		cancionSeleccionada = UnityEngine.Random.Range(0, musica.Length);
		audio.clip = musica[cancionSeleccionada];
		audio.Play();
	}
}
