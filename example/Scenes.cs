// The game's scenes, built in code as the engine would load them from its scene files: the objects
// the scripts find by name or are given, with placeholder clips named by the word they stand for
// and blank textures and skins. Positions and sizes are in world units; the cameras show 384 units
// above and below their centre.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Register fills the engine's scene table with one build method per scene, and the engine calls a
/// method when its scene loads. The helpers at the end build the common shapes: Thing is a bare
/// object, Sprite adds a Renderer, and Slots, Piece, Effect and LevelButton sit on top of them.
/// </summary>
public static class Scenes
{
	/// <summary>Number words 0 to 10, indexed by language: 1 Spanish, 2 English, 3 French, 4 German.</summary>
	static readonly string[][] Words =
	{
		null,
		new[] { "cero", "uno", "dos", "tres", "cuatro", "cinco", "seis", "siete", "ocho", "nueve", "diez" },
		new[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten" },
		new[] { "zero", "un", "deux", "trois", "quatre", "cinq", "six", "sept", "huit", "neuf", "dix" },
		new[] { "null", "eins", "zwei", "drei", "vier", "fuenf", "sechs", "sieben", "acht", "neun", "zehn" },
	};

	/// <summary>The games reached from Menu1al9, one button each, in scene order from index 2.</summary>
	static readonly (string name, Action build)[] Games = { ("Manos", Manos), ("Numeros", Numeros), ("Fichas", Fichas), ("Fichas2", Fichas2), ("Piramide", Piramide), ("Rayuela", Rayuela) };

	/// <summary>
	/// Clears first, so a second call doesn't duplicate entries. The order fixes the indices that
	/// Start and LoadLevel(int) use: 0 Intro, 1 Menu1al9, then Manos 2 through Rayuela 7.
	/// </summary>
	public static void Register()
	{
		Engine.scenes.Clear();
		Engine.scenes.Add(("Intro", Intro));
		Engine.scenes.Add(("Menu1al9", Menu));
		Engine.scenes.AddRange(Games);
	}

	static void Intro()
	{
		Add<Fade>(MainCamera(typeof(CamControll))).fadeOutTexture = new Texture2D();
		var intro = Add<IntroControl>(new GameObject("IntroControl"));
		intro.logoSolveno = Sprite("Logo", 0, 0, 400, 300);
		intro.blackBoardBaby = Sprite("Pizarra", 0, 0, 500, 350, typeof(BoxCollider2D));
		Add<DecirFrases>(intro.blackBoardBaby).fraseADecir = Clip("frase");
		intro.idiomasMenu = new GameObject("Idiomas");
		var languages = new[] { ("Espanol", typeof(SelectSP)), ("English", typeof(SelectEN)), ("Francais", typeof(SelectFR)), ("Deutsch", typeof(SelectDE)) };
		// Four buttons 300 apart, at x −450, −150, 150 and 450, each with a Blink and its
		// language's select script. They are parented to Idiomas, so removing that object through
		// the engine removes them too.
		for (int i = 0; i < 4; i++)
			Sprite(languages[i].Item1, -450 + 300 * i, 0, 200, 120, typeof(BoxCollider2D), typeof(Blink), languages[i].Item2)
				.transform.parent = intro.idiomasMenu.transform;
		// The songs last 120, 150 and 90 seconds; an AudioSource that plays one counts as playing
		// until that time has passed.
		Add<MusicaMaestro>(new GameObject("MusicaMaestro")).musica = new[] { Clip("cancion1", 120), Clip("cancion2", 150), Clip("cancion3", 90) };
		Speaker();
		Sprite("Salir", -600, 320, 80, 80, typeof(BoxCollider2D), typeof(ar));
	}

	static void Menu()
	{
		var camera = MainCamera(typeof(CamControll), typeof(CamPixelPerfect));
		var background = Add<ResolutionFixer>(Sprite("Fondo", 0, 0, 768, 768));
		background.WorkingXorRatio = 9;
		background.WorkingYorRatio = 16;
		background.ChangeX = true;
		background.MainCamera = camera.transform;
		// Number n sits at x = −480 + 120 × (n − 1), so 1 is at −480 and 9 at 480. PlayNum gets
		// Said(n) without its null slot 0, so its index 0 is Spanish and 3 is German.
		for (int n = 1; n <= 9; n++)
		{
			var number = Sprite(n.ToString(), -480 + 120 * (n - 1), 100, 100, 100, typeof(BoxCollider2D), typeof(AudioSource), typeof(MakeRedNumbers));
			Add<PlayNum>(number).numero = Said(n).Skip(1).ToArray();
		}
		// Each game's button is named after its scene and set 200 apart, from x −500 (Manos) to
		// 500 (Rayuela).
		for (int i = 0; i < Games.Length; i++)
			Sounding(LevelButton(Games[i].name, -500 + 200 * i, -150, Games[i].name));
		Sounding(LevelButton("Volver", -600, 320, "Intro"));
		Speaker();
	}

	static void Manos()
	{
		MainCamera(typeof(CamControll), typeof(OrScreen));
		var logic = Add<ManosControlLogica>(new GameObject("ControlLogica"));
		logic.transform.position = new Vector3(0, 250, 0);
		// Entry 0 of each array is the word for one, not zero, because Counted starts at 1.
		logic.sonidoNumerosSP = Counted(1);
		logic.sonidoNumerosEN = Counted(2);
		logic.sonidoNumerosFR = Counted(3);
		logic.sonidoNumerosDE = Counted(4);
		logic.sonidoFinal = Clip("final", 3);
		logic.globitos = Effect("Globitos", 5);
		logic.confeti = Effect("Confeti", 5);
		logic.finPartida = EndPanel("FinPartida");
		logic.pellejo = new GUISkin();
		for (int i = 0; i < 10; i++)
		{
			// Dedo1 to Dedo5 run from x −560 to −200, and Dedo6 to Dedo10 from 200 to 560, 90
			// apart. For example, Dedo7 (i = 6) is at 200 + 90 = 290.
			var finger = Add<TocarDedos>(Sprite("Dedo" + (i + 1), (i < 5 ? -560 : 200) + 90 * (i % 5), 0, 60, 150, typeof(BoxCollider2D)));
			finger.sonidoClick = Clip("pop");
			finger.boom = Effect("Boom", 1);
		}
		LevelButton("Volver", -600, 320, "Menu1al9");
	}

	static void Numeros()
	{
		MainCamera();
		var logic = Add<GenerateRdnNums>(new GameObject("GameLogic"));
		logic.gameObject.AddComponent(typeof(AudioSource));
		logic.slotsNumbers = Slots<PutNumber>(3, -300, 150, 300).Select(slot => slot.transform).ToArray();
		// A bare Thing with no Renderer and no collider, so the pointer can never hit it.
		logic.spawnPoint = Thing("Salida", 0, -250, 1, 1).transform;
		logic.numerosDeFondo = Backgrounds();
		// Nine digit pieces, Pieza0 to Pieza8, are taken out of the scene as prefabs. Piece must
		// add NumPropiedades before Sayings runs, because Sayings reads it with GetComponent and
		// fails on null.
		logic.numerosAPoner = Enumerable.Range(0, 9).Select(d => Engine.Prefab(Sayings(Piece("Pieza" + d, 0, 0, 100, typeof(NumPropiedades)), d))).ToArray();
		logic.finJuego = Clip("fin", 2);
		logic.cayendo = Clip("cayendo", 2);
		LevelButton("Volver", -450, 320, "Menu1al9");
	}

	static void Fichas()
	{
		MainCamera();
		var logic = Add<ControlFichas>(new GameObject("ControlLogica"));
		logic.gameObject.AddComponent(typeof(AudioSource));
		logic.finalJuego = Clip("fin", 2);
		logic.cayendo = Clip("cayendo", 2);
		logic.globitos = Effect("Globitos", 5);
		logic.confeti = Effect("Confeti", 5);
		// Ten slots from x −450 to 450, 100 apart. Slot i expects the piece named Ficha i, which
		// is placed straight below it at y −250.
		var slots = Slots<PonerFicha>(10, -450, 150, 100);
		for (int i = 0; i < 10; i++)
		{
			Piece("Ficha" + i, -450 + 100 * i, -250, 80);
			slots[i].GetComponent<PonerFicha>().numeroAPoner = "Ficha" + i;
		}
		LevelButton("Volver", -450, 320, "Menu1al9");
	}

	static void Fichas2()
	{
		MainCamera();
		// The logic sits on the spawn point itself, so spawnPoint is its own transform.
		var logic = Add<Fichas2Control>(Thing("PuntoPartida", 0, -250, 1, 1));
		logic.spawnPoint = logic.transform;
		logic.slotsNumbers = Slots<PutFicha2>(3, -300, 150, 300).Select(slot => slot.transform).ToArray();
		logic.numerosDeFondo = Backgrounds();
		logic.numerosAPoner = Enumerable.Range(0, 9).Select(d => Engine.Prefab(Piece("Ficha" + d, 0, 0, 100, typeof(Ficha2Propiedades)))).ToArray();
		// These are set here rather than by Sayings, which reads NumPropiedades; Said(d) keeps a
		// null at index 0.
		for (int d = 0; d < 9; d++)
		{
			logic.numerosAPoner[d].GetComponent<Ficha2Propiedades>().cantaNumero = Said(d);
			logic.numerosAPoner[d].GetComponent<Ficha2Propiedades>().gui = new GUISkin();
		}
		logic.finJuego = Clip("fin", 2);
		logic.cayendo = Clip("cayendo", 2);
		LevelButton("Volver", -450, 320, "Menu1al9");
	}

	static void Piramide()
	{
		MainCamera();
		var logic = Add<PiramNmbrGameController>(new GameObject("Control"));
		logic.gameObject.AddComponent(typeof(AudioSource));
		logic.sounds = new[] { Clip("ganar", 2) };
		logic.cayendo = Clip("cayendo", 2);
		logic.confetti = Effect("Confeti", 5);
		logic.globitos = Effect("Globitos", 5);
		logic.pantallaFinal = EndPanel("PantallaFinal");
		// Step 0 stacks all ten slots at the origin; the loop below places them.
		var slots = Slots<PutNmbr1>(10, 0, 0, 0);
		for (int i = 0; i < 10; i++)
		{
			// Rows of one, two, three and four places, from the top.
			int row = (int)((Math.Sqrt(8 * i + 1) - 1) / 2), column = i - row * (row + 1) / 2;
			// Example: i = 5 gives row ⌊(√41 − 1) / 2⌋ = 2 and column 5 − 3 = 2, so x = (2 − 1) ×
			// 130 = 130 and y = 250 − 220 = 30. i = 0 is the apex at (0, 250).
			slots[i].transform.position = new Vector3((column - row / 2f) * 130, 250 - 110 * row, 0);
			// Slot i takes Numero i + 1. The pieces Numero1 to Numero10 lie in a row at y −300,
			// from x −450 to 450, each with the sayings for its own number.
			slots[i].GetComponent<PutNmbr1>().numeroAPoner = "Numero" + (i + 1);
			Sayings(Piece("Numero" + (i + 1), -450 + 100 * i, -300, 80, typeof(NumPropiedades)), i + 1);
		}
		LevelButton("Volver", -450, 320, "Menu1al9");
	}

	static void Rayuela()
	{
		var camera = MainCamera(typeof(CamControll));
		var ground = Sprite("Suelo", 0, -330, 1400, 60);
		Add<ObliqueNear>(camera).plane = ground.transform;
		var logic = Add<RayuelaController>(new GameObject("Control"));
		logic.gameObject.AddComponent(typeof(AudioSource));
		logic.globitosFinal = Effect("Globitos", 5);
		logic.confetiFinal = Effect("Confeti", 5);
		logic.sonidoFinal = Clip("final", 3);
		logic.preguntaFinal = EndPanel("PreguntaFinal");
		// Ten squares from x −540 to 540, 120 apart; square n (1 to 10) expects number n.
		var squares = Slots<PonerRayuela>(10, -540, 0, 120);
		for (int n = 1; n <= 10; n++)
		{
			var square = squares[n - 1].GetComponent<PonerRayuela>();
			square.numeroAPoner = n;
			square.numeroPuesto = Said(n);
			square.pellejo = new GUISkin();
		}
		var child = Sprite("Nino", 0, 200, 60, 60, typeof(RayuelaDraggable), typeof(AccelerometerControl));
		Add<FollowTransform>(Sprite("Sombra", 0, 200, 60, 20)).targetTransform = child.transform;
		LevelButton("Volver", -600, 320, "Menu1al9");
	}

	/// <summary>Background prefabs for the digits 0 to 8.</summary>
	static GameObject[] Backgrounds()
	{
		// Each call makes a new set of nine prefabs, so Numeros and Fichas2 each own theirs.
		return Enumerable.Range(0, 9).Select(d => Engine.Prefab(Sprite("Fondo" + d, 0, 0, 120, 120))).ToArray();
	}

	/// <summary>A draggable piece tagged fichitas, with the given parts.</summary>
	static GameObject Piece(string name, float x, float y, float size, params Type[] parts)
	{
		var piece = Sprite(name, x, y, size, size, new[] { typeof(DragPiecesNumbers) }.Concat(parts).ToArray());
		piece.tag = "fichitas";
		return piece;
	}

	/// <summary>Gives a piece its words for number n, and its balloons.</summary>
	static GameObject Sayings(GameObject piece, int n)
	{
		// Needs a NumPropiedades already on the piece; the three balloon prefabs last 10 seconds
		// each.
		var properties = piece.GetComponent<NumPropiedades>();
		properties.cantaNumero = Said(n);
		properties.numeroGlobitos = 3;
		properties.spawnGlobitos = Enumerable.Range(0, 3).Select(i => Effect("Globo", 10)).ToArray();
		properties.gui = new GUISkin();
		return piece;
	}

	/// <summary>Slots named Casilla0, Casilla1 … in a row, each with its placing script, a sound and a particle.</summary>
	static GameObject[] Slots<T>(int count, float x, float y, float step) where T : Component
	{
		return Enumerable.Range(0, count).Select(i =>
		{
			var slot = Sprite("Casilla" + i, x + step * i, y, 120, 120, typeof(BoxCollider2D), typeof(T));
			// Every placing script has these two fields: set by name, as a scene file does.
			typeof(T).GetField("sonidos").SetValue(slot.GetComponent<T>(), new[] { Clip("bien"), Clip("mal") });
			typeof(T).GetField("particula").SetValue(slot.GetComponent<T>(), Effect("Particulas", 2));
			return slot;
		}).ToArray();
	}

	/// <summary>A panel with a play-again and a quit button.</summary>
	static GameObject EndPanel(string name)
	{
		// Both buttons are children of the panel, so removing the panel through the engine removes
		// them too.
		var panel = Sprite(name, 0, -250, 500, 200);
		Sprite("SiJugar", -150, -250, 120, 80, typeof(BoxCollider2D), typeof(SiJugarOtraVez)).transform.parent = panel.transform;
		Sprite("NoSalir", 150, -250, 120, 80, typeof(BoxCollider2D), typeof(NoSalir)).transform.parent = panel.transform;
		return panel;
	}

	/// <summary>Gives a button its hover, leave and click sounds.</summary>
	static void Sounding(GameObject button)
	{
		Add<MakeSound>(button).sounds = new[] { Clip("encima"), Clip("fuera"), Clip("click") };
	}

	/// <summary>A button that loads the named scene.</summary>
	static GameObject LevelButton(string name, float x, float y, string scene)
	{
		// 120 × 80 with a box collider, so the pointer hits it within ±60 and ±40 units of its
		// centre.
		var button = Sprite(name, x, y, 120, 80, typeof(BoxCollider2D));
		Add<LevelToLoad>(button).escenaAVolver = scene;
		return button;
	}

	/// <summary>An effect prefab that vanishes the given seconds after it starts.</summary>
	static GameObject Effect(string name, int seconds)
	{
		// Out of the scene until instantiated; the delay is in whole seconds.
		var effect = Engine.Prefab(Sprite(name, 0, 0, 50, 50, typeof(DestroyDelayed)));
		effect.GetComponent<DestroyDelayed>().time = seconds;
		return effect;
	}

	static void Speaker()
	{
		var speaker = Add<MusicaOnOff>(Sprite("Speaker", 600, 320, 80, 80, typeof(BoxCollider2D)));
		speaker.musicOn = Sprite("musicOn", 600, 320, 80, 80);
		speaker.musicOff = Sprite("musicOff", 600, 320, 80, 80);
		speaker.musicOn.transform.parent = speaker.musicOff.transform.parent = speaker.transform;
	}

	static GameObject MainCamera(params Type[] parts)
	{
		// Tagged MainCamera so that Camera.main finds it. A half-height of 384 on the 768-pixel
		// screen makes one unit one pixel: world (−480, 100) maps to screen (32, 484), and the
		// centre maps to (512, 384).
		var camera = Thing("Main Camera", 0, 0, 1, 1, typeof(Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.GetComponent<Camera>().orthographicSize = 384;
		foreach (var part in parts) camera.AddComponent(part);
		return camera;
	}

	/// <summary>A visible object: a Renderer and the given parts.</summary>
	static GameObject Sprite(string name, float x, float y, float width, float height, params Type[] parts)
	{
		return Thing(name, x, y, width, height, new[] { typeof(Renderer) }.Concat(parts).ToArray());
	}

	static GameObject Thing(string name, float x, float y, float width, float height, params Type[] parts)
	{
		var thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, 0);
		// Width and height live in the scale, so a BoxCollider2D of size 1 spans exactly width ×
		// height.
		thing.transform.localScale = new Vector3(width, height, 1);
		foreach (var part in parts) thing.AddComponent(part);
		return thing;
	}

	static T Add<T>(GameObject thing) where T : Component
	{
		return (T)thing.AddComponent(typeof(T));
	}

	/// <summary>The clips of the numbers 1 to 10 in one language.</summary>
	static AudioClip[] Counted(int language)
	{
		// Element 0 is the clip for 1, and element 9 is the clip for 10.
		return Enumerable.Range(1, 10).Select(n => Clip(Words[language][n])).ToArray();
	}

	/// <summary>The clips of number n, index 1 to 4 by language (index 0 unused).</summary>
	static AudioClip[] Said(int n)
	{
		return Enumerable.Range(0, 5).Select(language => language == 0 ? null : Clip(Words[language][n])).ToArray();
	}

	static AudioClip Clip(string word, float seconds = 1)
	{
		return new AudioClip { name = word, length = seconds };
	}
}
