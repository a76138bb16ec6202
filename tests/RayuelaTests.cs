/*
 * Plays the hopscotch game in English, dragging the child (Nino) onto squares, and checks the
 * words said, the count in RayuelaController.contador, the end question, and the camera and tilt
 * handling.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class RayuelaTests
{
	static readonly string ToRayuela = ToMenu(2) + "click Rayuela\nwait 1.1\n";
	static readonly string[] English = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten" };

	/// <summary>
	/// Reads the live count from the scene after Play returns or between chunks.
	/// </summary>
	static int Count { get { return GameObject.Find("Control").GetComponent<RayuelaController>().contador; } }

	[Fact]
	public void TheChildHopsOneToTenAndBackSayingEachWordThenTheGameAsksToPlayAgain()
	{
		// Squares 0 to 9, then 8 back to 0: nineteen hops, so "one" is said twice.
		var squares = Enumerable.Range(0, 10).Concat(Enumerable.Range(0, 9).Reverse());
		var output = Play(ToRayuela + string.Concat(squares.Select(i => "drag Nino Casilla" + i + "\n")) + "wait 2.7\nlook\nwait 0.4\nlook");
		// Keeps, in order, only lines of the form "time sound word" whose word is one of the
		// English numbers.
		var said = output.Split('\n').Select(line => line.Trim().Split(' ')).Where(w => w.Length == 3 && w[1] == "sound" && English.Contains(w[2])).Select(w => w[2]);
		Assert.Equal(squares.Select(i => English[i]), said);
		// The final sound is expected at the same time as the last "one".
		Assert.Equal(Times(output, "sound one").Last(), Assert.Single(Times(output, "sound final")));
		var looks = Looks(output);
		Assert.Null(Shown(looks[0], "PreguntaFinal"));
		Assert.NotNull(Shown(looks[1], "PreguntaFinal"));
		Assert.NotNull(Shown(looks[1], "SiJugar"));
		// By 3.1 s after the last hop, the shadow and the child are expected back at (-540, 0, 0).
		Assert.StartsWith("Sombra at (-540, 0, 0)", Shown(looks[1], "Sombra"));
		Assert.StartsWith("Nino at (-540, 0, 0)", Shown(looks[1], "Nino"));
	}

	[Fact]
	public void AWrongSquarePlaysTheOtherSoundAndDoesNotCount()
	{
		var output = Play(ToRayuela + "drag Nino Casilla2");
		Assert.NotEmpty(Times(output, "sound mal"));
		Assert.Empty(Times(output, "sound bien"));
		// The count is expected to stay at 1, its value before any correct hop.
		Assert.Equal(1, Count);
	}

	static IEnumerable<string> WithoutTheWordOfOne()
	{
		yield return ToRayuela;
		// Clears entry 2 of Casilla0's numeroPuesto between chunks, after the scene has loaded.
		GameObject.Find("Casilla0").GetComponent<PonerRayuela>().numeroPuesto[2] = null;
		yield return "drag Nino Casilla0\ndrag Nino Casilla1";
	}

	[Fact]
	public void ASquareWithoutItsWordStillCounts()
	{
		var output = Play(WithoutTheWordOfOne());
		Assert.Single(Times(output, "sound two"));
		// Two correct hops from 1 are expected to give 3, even with the entry cleared.
		Assert.Equal(3, Count);
		Assert.DoesNotContain(" error ", output);
	}

	static IEnumerable<string> OneFrameThenTilt(List<float> nearDepth)
	{
		yield return ToMenu(2) + "click Rayuela\nwait 1";
		var camera = Camera.main;
		// Projects the world point (300, -330, 0) through view and projection into clip space; z /
		// w is its depth in normalised device coordinates, where -1 is the near plane.
		var clip = camera.projectionMatrix * (camera.worldToCameraMatrix * new Vector4(300, -330, 0, 1));
		nearDepth.Add(clip.z / clip.w);
		yield return "tilt 1 0\nwait 0.1\nlook\nwait 3";
	}

	[Fact]
	public void AfterAFrameTheNearPlaneIsAtTheGroundAndTiltMovesTheChildWithinTheMargins()
	{
		var nearDepth = new List<float>();
		var output = Play(OneFrameThenTilt(nearDepth));
		Assert.Equal(new[] { 13.06f }, Times(output, "scene Rayuela"));
		Assert.Equal(-1, nearDepth[0], 3);
		// After 0.1 s of tilt the child is still expected near (50, 200, 0); after 3 s more its x
		// is expected to settle at 592.67.
		Assert.StartsWith("Nino at (50, 200, 0)", Shown(Looks(output)[0], "Nino"));
		Assert.Equal(592.67, GameObject.Find("Nino").transform.position.x, 2);
	}
}
