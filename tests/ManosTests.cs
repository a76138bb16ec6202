/*
 * Plays the finger-counting game in French (language 3) and checks each count's word box, the end
 * panel and its effects, play again, quit and the ways back to the menu.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class ManosTests
{
	static readonly string ToManos = ToMenu(3) + "click Manos\nwait 1\n";

	static string Taps(int from, int to)
	{
		return string.Concat(Enumerable.Range(from, to - from + 1).Select(i => "click Dedo" + i + "\n"));
	}

	[Fact]
	public void TenFingersCountOnceEachInTheLanguageThenTheEndPanelShowsAndEffectsVanish()
	{
		// Dedo1 is tapped twice, but each count must appear once; the looks come right after
		// Dedo10, then at 2.9 s, 3.1 s and 5.1 s after it.
		var output = Play(ToManos + "click Dedo1\n" + Taps(1, 9) + "click Dedo10\nlook\nwait 2.9\nlook\nwait 0.2\nlook\nwait 2\nlook");
		var words = new[] { "un", "deux", "trois", "quatre", "cinq", "six", "sept", "huit", "neuf", "dix" };
		// Boxes read "number-word", such as "3-trois".
		for (int n = 1; n <= 10; n++) Assert.Single(Times(output, "box " + n + "-" + words[n - 1]));
		Assert.Equal(Times(output, "box 10-dix"), Times(output, "sound final"));
		var looks = Looks(output);
		Assert.NotNull(Shown(looks[0], "Boom(Clone)"));
		Assert.Null(Shown(looks[1], "FinPartida"));
		Assert.Null(Shown(looks[2], "Boom(Clone)"));
		Assert.NotNull(Shown(looks[2], "FinPartida"));
		Assert.NotNull(Shown(looks[2], "SiJugar"));
		Assert.NotNull(Shown(looks[2], "Globitos(Clone)"));
		Assert.Null(Shown(looks[3], "Globitos(Clone)"));
	}

	static IEnumerable<string> WithoutTheClipOfOne()
	{
		yield return ToManos;
		// Runs after the scene has loaded, before the taps, and clears the French clip at index 0.
		GameObject.Find("ControlLogica").GetComponent<ManosControlLogica>().sonidoNumerosFR[0] = null;
		yield return "click Dedo1\nclick Dedo2";
	}

	[Fact]
	public void ANumberWithoutItsClipShowsTheNumberAloneAndCountingGoesOn()
	{
		var output = Play(WithoutTheClipOfOne());
		// Without a clip, the box is expected to show the digit alone, "1", and the count to go on
		// to "2-deux".
		Assert.Single(Times(output, "box 1"));
		Assert.Single(Times(output, "box 2-deux"));
		Assert.DoesNotContain(" error ", output);
	}

	[Fact]
	public void EndPanelPlaysAgainFromZeroOrQuits()
	{
		// After SiJugar reloads Manos, tapping Dedo4 is expected to say "1-un" again, so the count
		// restarts from zero whichever finger is tapped.
		var again = Play(ToManos + Taps(1, 10) + "wait 3.1\nclick SiJugar\nwait 2.1\nclick Dedo4");
		Assert.Equal(2, Times(again, "scene Manos").Length);
		Assert.Equal(2, Times(again, "box 1-un").Length);
		var quit = Play(ToManos + Taps(1, 10) + "wait 3.1\nclick NoSalir\nwait 2.1");
		Assert.Single(Times(quit, "quit"));
	}

	[Fact]
	public void BackButtonAndEscapeGoBackToTheMenu()
	{
		Assert.Equal(2, Times(Play(ToManos + "click Volver\nwait 1.1"), "scene Menu1al9").Length);
		Assert.Equal(2, Times(Play(ToManos + "key Escape\nwait 1.1"), "scene Menu1al9").Length);
	}
}
