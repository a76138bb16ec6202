/*
 * Plays the first tile game, where tile i belongs on slot i, and checks the sounds, the scene
 * reloads and the tile positions from the output.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class FichasTests
{
	static readonly string ToFichas = ToMenu(2) + "click Fichas\nwait 1.1\n";

	static string Moves(int from, int to)
	{
		// Moves(0, 9) gives ten lines, "drag Ficha0 Casilla0" through "drag Ficha9 Casilla9".
		return string.Concat(Enumerable.Range(from, to - from + 1).Select(i => "drag Ficha" + i + " Casilla" + i + "\n"));
	}

	[Fact]
	public void TenTilesOnTheirSlotsEndTheGameThenTheTilesFallAndTheSceneReloads()
	{
		var output = Play(ToFichas + Moves(0, 9) + "wait 3.05\nlook\nwait 5");
		var end = Times(output, "sound fin");
		Assert.Single(end);
		Assert.Equal(new[] { end[0] + 2 }, Times(output, "sound cayendo"));
		// Skip(1) drops the scene's first load on entering, leaving only the reload 7 s after the
		// end sound.
		Assert.Equal(new[] { end[0] + 7 }, Times(output, "scene Fichas").Skip(1));
		Assert.DoesNotContain("at (-450, 150, 0)", Shown(Looks(output)[0], "Ficha0"));
	}

	[Fact]
	public void ATileIsTakenOnlyByItsOwnSlotAndOnlyOnce()
	{
		// Ficha0 is dropped on the wrong slot, then placed, then dropped again on both slots; only
		// the first correct drop may count, so ten drops count in all.
		var output = Play(ToFichas + "drag Ficha0 Casilla1\nlook\ndrag Ficha0 Casilla0\ndrag Ficha0 Casilla1\ndrag Ficha0 Casilla0\n" + Moves(1, 9));
		// After the wrong drop, Ficha0 is expected at (-350, 150, 0).
		Assert.StartsWith("Ficha0 at (-350, 150, 0)", Shown(Looks(output)[0], "Ficha0"));
		Assert.Equal(10, Times(output, "sound bien").Length);
		Assert.Equal(10, GameObject.Find("ControlLogica").GetComponent<ControlFichas>().contador);
	}
}
