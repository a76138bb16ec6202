/*
 * Plays the number-piece game, where the random digits in GenerateRdnNums.randomNums decide which
 * pieces come out. The commands are generated between chunks so that each round's digits are read
 * once that round is live, and the tests count the printed sounds and check which pieces remain.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class NumerosTests
{
	static GenerateRdnNums Logic { get { return GameObject.Find("GameLogic").GetComponent<GenerateRdnNums>(); } }

	static IEnumerable<string> TwoRounds()
	{
		yield return ToMenu(2) + "click Numeros\nwait 1";
		for (int round = 0; round < 2; round++)
		{
			var digits = Logic.randomNums.ToArray();
			// Each piece goes to Casilla i; the 5.1 s wait lets the next piece appear before it is
			// dragged.
			for (int i = 0; i < 3; i++) yield return "drag Pieza" + digits[i] + "(Clone) Casilla" + i + "\nwait 5.1";
			yield return "wait 7.1";
		}
	}

	[Fact]
	public void EachPlacedPieceBringsTheNextAndTheThirdEndsTheRoundAndStartsANewOne()
	{
		var output = Play(TwoRounds());
		Assert.DoesNotContain("no object", output);
		Assert.Equal(6, Times(output, "sound bien").Length);
		Assert.Equal(2, Times(output, "sound fin").Length);
		// In each round, the falling sound is expected 2 s after the end sound.
		Assert.Equal(Times(output, "sound fin").Select(t => t + 2), Times(output, "sound cayendo"));
		// After two rounds, a third round's first piece and third background are expected to
		// exist.
		Assert.NotNull(GameObject.Find("Pieza" + Logic.randomNums[0] + "(Clone)"));
		Assert.NotNull(GameObject.Find("Fondo" + Logic.randomNums[2] + "(Clone)"));
	}

	static IEnumerable<string> WrongSlotThenClick()
	{
		yield return ToMenu(2) + "click Numeros\nwait 1";
		var piece = "Pieza" + Logic.randomNums[0] + "(Clone)";
		yield return "drag " + piece + " Casilla1\nwait 5.1\nclick " + piece + "\nlook";
	}

	[Fact]
	public void APieceDroppedOnAnotherSlotIsNotTakenAndAClickSaysItsWord()
	{
		var output = Play(WrongSlotThenClick());
		var word = new[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight" }[Logic.randomNums[0]];
		Assert.Empty(Times(output, "sound bien"));
		// The wrongly dropped piece is expected back at (0, 150, 0) after 5.1 s.
		Assert.StartsWith("Pieza" + Logic.randomNums[0] + "(Clone) at (0, 150, 0)", Shown(Looks(output)[0], "Pieza" + Logic.randomNums[0] + "(Clone)"));
		// The click is expected to make the word sound twice in all for this run.
		Assert.Equal(2, Times(output, "sound " + word).Length);
		Assert.NotEmpty(Times(output, "box " + word));
	}
}
