/*
 * Plays the pyramid game, where piece Numero n belongs on Casilla n - 1, and checks the win, the
 * falling pieces and the end screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class PiramideTests
{
	static readonly string ToPiramide = ToMenu(2) + "click Piramide\nwait 1.1\n";

	static PiramNmbrGameController Logic { get { return GameObject.Find("Control").GetComponent<PiramNmbrGameController>(); } }

	[Fact]
	public void TenPiecesOnTheirPlacesWinThenThePiecesFallAndTheEndScreenShows()
	{
		var moves = string.Concat(Enumerable.Range(1, 10).Select(n => "drag Numero" + n + " Casilla" + (n - 1) + "\n"));
		// Looks at 12.9 s and 13.1 s after the last drop bracket the moment the end screen
		// appears.
		var output = Play(ToPiramide + moves + "wait 12.9\nlook\nwait 0.2\nlook");
		Assert.Equal(10, Times(output, "sound bien").Length);
		var win = Times(output, "sound ganar");
		Assert.Single(win);
		Assert.Equal(new[] { win[0] + 2 }, Times(output, "sound cayendo"));
		Assert.True(Logic.mueve);
		var looks = Looks(output);
		Assert.Null(Shown(looks[0], "PantallaFinal"));
		Assert.NotNull(Shown(looks[1], "PantallaFinal"));
		Assert.NotNull(Shown(looks[1], "SiJugar"));
		Assert.NotNull(Shown(looks[1], "NoSalir"));
	}

	[Fact]
	public void APieceDroppedOnAnotherPlaceIsNotTaken()
	{
		var output = Play(ToPiramide + "drag Numero1 Casilla1\nwait 6.1\nlook");
		Assert.Empty(Times(output, "sound bien"));
		// After 6.1 s, a piece dropped in the wrong place is expected back at (-65, 140, 0) and
		// the count stays 0.
		Assert.StartsWith("Numero1 at (-65, 140, 0)", Shown(Looks(output)[0], "Numero1"));
		Assert.Equal(0, Logic.contador);
	}
}
