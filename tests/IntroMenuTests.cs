/*
 * Plays the intro and the number menu from a fresh start and checks, through printed sounds, scene
 * loads, looks and colours, the timing of each screen, the language buttons, the music speaker,
 * quitting and the menu layout.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class IntroMenuTests
{
	[Fact]
	public void IntroShowsLogoThenBlackboardThenLanguagesAndOnReturnTheLanguagesAtOnce()
	{
		// Looks at 4 s, 6 s and 11 s follow the intro; the last look comes right after returning
		// from the menu, with no wait for the intro.
		var looks = Looks(Play("wait 4\nlook\nwait 2\nlook\nwait 5\nlook\nclick English\nwait 1\nclick Volver\nwait 1.1\nlook"));
		Assert.NotNull(Shown(looks[0], "Logo"));
		Assert.Null(Shown(looks[0], "Pizarra"));
		Assert.Null(Shown(looks[1], "Logo"));
		Assert.NotNull(Shown(looks[1], "Pizarra"));
		Assert.Null(Shown(looks[2], "Pizarra"));
		Assert.NotNull(Shown(looks[2], "English"));
		Assert.Null(Shown(looks[3], "Logo"));
		Assert.NotNull(Shown(looks[3], "English"));
	}

	[Fact]
	public void LanguageButtonSetsTheLanguageAndLoadsTheMenuHalfASecondLater()
	{
		var output = Play("wait 11\nclick Deutsch\nwait 1");
		Assert.Equal(4, LanguageControl.languageChosen);
		// Deutsch is clicked at 11 s, so the menu is expected to load at 11.52 s.
		Assert.Equal(new[] { 11.52f }, Times(output, "scene Menu1al9"));
	}

	[Fact]
	public void NumberSaysAndShowsItsWordInTheChosenLanguageAndTurnsRedWhileHovered()
	{
		var english = Play(ToMenu(2) + "click 3\nwait 1");
		Assert.Single(Times(english, "sound three"));
		Assert.Single(Times(english, "box three"));
		// Hovering 5 is expected to colour it red, (1, 0, 0, 1); moving the pointer to 6 is
		// expected to return 5 to white.
		var spanish = Play(ToMenu(1) + "hover 5\nlook\nhover 6\nlook\nclick 3");
		Assert.Single(Times(spanish, "box tres"));
		var looks = Looks(spanish);
		Assert.EndsWith("colour (1, 0, 0, 1)", Shown(looks[0], "5"));
		Assert.EndsWith("colour (1, 1, 1, 1)", Shown(looks[1], "5"));
	}

	[Fact]
	public void SpeakerStopsTheMusicAndASecondClickStartsASongAgain()
	{
		var output = Play("wait 1\nclick Speaker\nlook\nwait 1\nclick Speaker\nlook");
		// The song picked is one of three, so the test checks only that the first music line comes
		// at time 0.
		Assert.Equal(0f, Times(output, "music cancion1").Concat(Times(output, "music cancion2")).Concat(Times(output, "music cancion3")).Min());
		var looks = Looks(output);
		Assert.Null(Shown(looks[0], "MusicaMaestro"));
		Assert.NotNull(Shown(looks[0], "musicOff"));
		Assert.NotNull(Shown(looks[1], "MusicaMaestro"));
		// Splitting on " music " gives one more part than there are music lines; exactly two are
		// expected, the first song and the one the second click starts.
		Assert.Equal(2, output.Split(" music ").Length - 1);
	}

	[Fact]
	public void MusicTurnedOffStaysOffInTheNextSceneAndItsSpeakerTurnsItOn()
	{
		var output = Play("wait 11\nclick Speaker\nclick English\nwait 1\nlook\nclick Speaker\nlook");
		var looks = Looks(output);
		Assert.NotNull(Shown(looks[0], "musicOff"));
		Assert.Null(Shown(looks[0], "musicOn"));
		Assert.NotNull(Shown(looks[1], "MusicaMaestro"));
		Assert.Equal(2, output.Split(" music ").Length - 1);
		Assert.DoesNotContain(" error ", output);
	}

	[Fact]
	public void ExitButtonAndEscapeQuitThreeSecondsLater()
	{
		// Salir clicked at 1 s is expected to quit at 4.02 s; Escape at 0 s, at 3.02 s.
		Assert.Equal(new[] { 4.02f }, Times(Play("wait 1\nclick Salir\nwait 5"), "quit"));
		Assert.Equal(new[] { 3.02f }, Times(Play("key Escape\nwait 5"), "quit"));
	}

	[Fact]
	public void IntroButtonsBlinkUntilClickedBlackboardSpeaksAndTheScreenFadesIn()
	{
		var output = Play("wait 1\nlook\nwait 5\nclick Pizarra\nwait 5\nlook\nwait 0.5\nlook\nclick English\nlook");
		var looks = Looks(output);
		Assert.Contains("texture alpha 0.7", looks[0]);
		Assert.Contains("camera rect 0 0.125 1 0.75", looks[0]);
		// Carriage returns are removed so that "alpha 0" followed by a line break matches on any
		// line ending.
		Assert.Contains("texture alpha 0\n", looks[1].Replace("\r", ""));
		Assert.Single(Times(output, "sound frase"));
		// The Espanol line differs half a second apart, because the button keeps blinking until it
		// is clicked.
		Assert.NotEqual(Shown(looks[1], "Espanol"), Shown(looks[2], "Espanol"));
		Assert.EndsWith("colour (0.5, 0.5, 0.5, 1)", Shown(looks[3], "English"));
		Assert.DoesNotContain("(0.5, 0.5, 0.5, 1)", Shown(looks[3], "Espanol"));
	}

	[Fact]
	public void MenuIsPortraitWithItsBackgroundWidenedAndItsBackButtonSoundsAndGoesBack()
	{
		var output = Play(ToMenu(2) + "look\nhover 1\nhover Volver\nclick Volver\nwait 1.1");
		var look = Looks(output)[0];
		Assert.StartsWith("1024x768 Portrait", look);
		// 1820.44 is 1024 × 16 / 9, the widened background width on the 768-pixel height.
		Assert.Contains("Fondo at (0, 0, 0) scale (1820.44, 768, 1)", look);
		Assert.Single(Times(output, "sound encima"));
		var click = Times(output, "sound click");
		Assert.Single(click);
		// Skip(1) drops the first load of Intro, keeping the load expected 1 s after the back
		// button's click sound.
		Assert.Equal(new[] { click[0] + 1 }, Times(output, "scene Intro").Skip(1));
	}
}
