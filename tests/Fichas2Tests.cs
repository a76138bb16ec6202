/*
 * Plays the second tile game through Game's command runner and checks the printed lines. The tile
 * digits are random, so the tests write their commands as generators: after each yield, Play has
 * already run the earlier commands, and the next chunk reads Fichas2Control.randomNums from the
 * live scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class Fichas2Tests
{
	/// <summary>
	/// Word for each tile digit, indexed by that digit; it covers digits 0 to 8.
	/// </summary>
	static readonly string[] English = { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight" };

	static Fichas2Control Logic { get { return GameObject.Find("PuntoPartida").GetComponent<Fichas2Control>(); } }

	/// <summary>
	/// Each digit list is read only after the previous chunk has run, so round two sees the digits
	/// dealt after round one ended; tile i goes to Casilla i, 2.1 s apart, with 7.1 s for the
	/// round's end.
	/// </summary>
	static IEnumerable<string> TwoRounds(List<int> placed)
	{
		yield return ToMenu(2) + "click Fichas2\nwait 1";
		for (int round = 0; round < 2; round++)
		{
			var digits = Logic.randomNums.ToArray();
			placed.AddRange(digits);
			for (int i = 0; i < 3; i++) yield return "drag Ficha" + digits[i] + "(Clone) Casilla" + i + "\nwait 2.1";
			yield return "wait 7.1";
		}
	}

	[Fact]
	public void TwoRoundsOfThreeTilesEachPlacedTileSayingAndShowingItsWord()
	{
		var placed = new List<int>();
		var output = Play(TwoRounds(placed));
		Assert.DoesNotContain("no object", output);
		// Six: three tiles in each of two rounds.
		Assert.Equal(6, Times(output, "sound bien").Length);
		foreach (var d in placed) Assert.NotEmpty(Times(output, "box " + English[d]));
		Assert.Equal(2, Times(output, "sound fin").Length);
		Assert.Equal(2, Times(output, "sound cayendo").Length);
	}

	static IEnumerable<string> WrongSlotFirst()
	{
		yield return ToMenu(2) + "click Fichas2\nwait 1";
		var tile = "Ficha" + Logic.randomNums[0] + "(Clone)";
		yield return "drag " + tile + " Casilla1\nwait 0.5\ndrag " + tile + " Casilla0\nwait 2.1";
	}

	[Fact]
	public void ATileDroppedOnAnotherSlotIsNotTaken()
	{
		var output = Play(WrongSlotFirst());
		Assert.DoesNotContain(" error ", output);
		Assert.Single(Times(output, "sound bien"));
		// The correct drop after the wrong one is expected to leave the tile parented under
		// Casilla0.
		Assert.Equal("Casilla0", GameObject.Find("Ficha" + Logic.randomNums[0] + "(Clone)").transform.parent.name);
		Assert.NotNull(GameObject.Find("Ficha" + Logic.randomNums[1] + "(Clone)"));
	}
}
