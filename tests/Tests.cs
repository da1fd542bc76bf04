/*
 * Plays scenes through Host's commands and checks scene names, static story counters and object
 * positions. Scene resets the static fields of pressEnter and MainSys, which would otherwise carry
 * over from earlier tests, then rebuilds the named scene through Host.Make. Run passes each line
 * to Host.Command, so every line advances at least one frame. Find reads the transform of a named
 * object in the current scene.
 */
using System.Threading;
using Fps;
using UnityEngine;
using Xunit;

public class Tests {
	/// <summary>
	/// step and path become the starting pressEnter.enter and MainSys.sys, so a test can begin
	/// partway through the story.
	/// </summary>
	static void Scene (string name, int step = 0, float path = 0) {
		pressEnter.enter = step;
		MainSys.sys = path;
		pressEnter.forChoiceSys = 1;
		pressEnter.choiceInProgress = false;
		pressEnter.choiceReady = false;
		Input.mousePosition = new Vector3 (0, 0, 0);
		Engine.build = Host.Make;
		Engine.Load (name);
	}

	static void Run (params string[] lines) {
		foreach (string line in lines)
			Host.Command (line);
	}

	/// <summary>
	/// Throws if no object has the name, since List.Find then returns null.
	/// </summary>
	static Transform Find (string name) { return Engine.objects.Find (o => o.name == name).transform; }

	[Fact]
	public void LogoLoadsMenuAfterTenSeconds () {
		Scene ("logo");
		// 9.9 seconds is 99 frames of 0.1; three more frames carry the scene past the ten-second
		// mark.
		Run ("wait 9.9");
		Assert.Equal ("logo", Engine.scene);
		Run ("wait 0.3");
		Assert.Equal ("menu", Engine.scene);
	}

	[Theory]
	[InlineData ("0.5", "key return", "startGame")]
	[InlineData ("-0.5", "click", "Info")]
	[InlineData ("1.5", "key space", "menu")]
	public void MenuLoadsTheBandsScene (string y, string input, string scene) {
		Scene ("menu");
		// The mouse line runs one frame with the pointer placed, then the input line runs a frame
		// with the key or button released.
		Run ("mouse 0 " + y, input);
		Assert.Equal (scene, Engine.scene);
	}

	[Fact]
	public void HeadsRollWithThePointer () {
		Scene ("menu");
		Run ("mouse 0 0.5", "mouse 0 3");
		Assert.Equal (new Vector3 (-2, 0.5f, 0), Find ("head1").position);
		Assert.Equal (new Vector3 (0, 0, 45), Find ("head1").localEulerAngles);
		Assert.Equal (new Vector3 (2, 0.5f, 0), Find ("head2").position);
		Assert.Equal (new Vector3 (0, 0, -45), Find ("head2").localEulerAngles);
	}

	[Fact]
	public void ReturnOrClickMovesTheStoryOnButNotDuringAChoice () {
		Scene ("startGame", 5);
		// Each command runs one frame, so from step 5 the return and the click each add one,
		// reaching 7.
		Run ("key return", "click");
		Assert.Equal (7, pressEnter.enter);
		pressEnter.choiceInProgress = true;
		Run ("key return", "click");
		Assert.Equal (7, pressEnter.enter);
	}

	[Fact]
	public void StoryTextShowsByThePlayerAtItsStep () {
		Scene ("startGame");
		Run ("key return");
		Assert.Equal (new Vector3 (0, 1, 0), Find ("introText").position);
		Run ("key return");
		Assert.Equal (new Vector3 (0, -100, 0), Find ("introText").position);
	}

	[Fact]
	public void PointerPicksAChoice () {
		Scene ("startGame", 2);
		GameObject game = Engine.objects.Find (o => o.name == "game");
		// Moving "game" to the end of the list makes its scripts run last in each frame, since
		// Engine.Frame walks the objects in list order.
		Engine.objects.Remove (game);
		Engine.objects.Add (game);
		// y -2 lies inside choiceBox2's band of -2.5 to -1.5 set in Host.Make.
		Run ("mouse 0 -2", "mouse 0 -2");
		Assert.Equal (new Vector3 (0, -2, 0), Find ("choiceBox2").position);
		Run ("click");
		Assert.Equal (2, MainSys.sys);
		Assert.Equal (3, pressEnter.enter);
		Run ("wait 0.1");
		foreach (string name in new[] { "choiceBox1", "choiceBox2", "question" })
			Assert.Equal (new Vector3 (0, -100, 0), Find (name).position);
	}

	[Fact]
	public void KeysCycleTheChoicesAndReturnPicks () {
		Scene ("startGame", 2);
		Run ("wait 0.1", "key down");
		Assert.Equal (new Vector3 (0, -2, 0), Find ("choiceBox2").position);
		Assert.Equal (new Vector3 (0, -100, 0), Find ("choiceBox1").position);
		Run ("key s");
		Assert.Equal (new Vector3 (0, -1, 0), Find ("choiceBox1").position);
		Run ("key return");
		Assert.Equal ("menu", Engine.scene);
	}

	[Fact]
	public void EndingOfThePathTakenReturnsToMenu () {
		// Starts at step 3 on path 2 so that the ending object for that path is the one that
		// reacts.
		Scene ("startGame", 3, 2);
		Run ("wait 0.1");
		Assert.Equal ("startGame", Engine.scene);
		Run ("key return");
		Assert.Equal ("menu", Engine.scene);
		Assert.Equal (0, MainSys.sys);
		Assert.Equal (0, pressEnter.enter);
	}

	[Fact]
	public void FrameRateCountsTheTicksOfASecond () {
		// Uses real sleeps of 1.1 seconds, so this test depends on wall-clock time and takes over
		// two seconds; the expected 5 equals the ticks made between the two sleeps.
		Framers.tick ();
		Thread.Sleep (1100);
		for (int i = 0; i < 5; i++)
			Framers.tick ();
		Thread.Sleep (1100);
		Framers.tick ();
		Assert.Equal (5, Framers.GetFrameRate ());
	}
}
