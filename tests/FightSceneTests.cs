/*
 * Runs FightScene.Main end to end with standard input and output redirected and preferences set as
 * environment variables, then checks the printed lines and the objects left in the static scene.
 * Some tests then step that scene directly, setting Input.held by hand.
 */
using System;
using System.IO;
using System.Numerics;
using UnityEngine;
using Xunit;

public class FightSceneTests {
	// Runs the fight scene on the given input lines with only the given preferences saved.
	static string Run(string input, params string[] prefs) {
		// Scene, clock and preferences are static and outlive each run, so they are reset before
		// Main.
		GameObject.scene.Clear();
		Time.time = 0;
		foreach (var key in new[] { "Team", "WolfPrefNo", "VampPrefNo", "FightsWon", "Perfects" }) Environment.SetEnvironmentVariable(key, null);
		foreach (var pref in prefs) Environment.SetEnvironmentVariable(pref.Split('=')[0], pref.Split('=')[1]);
		var output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		FightScene.Main();
		return output.ToString();
	}

	static GameObject Find(string name) => GameObject.scene.Find(g => g.name == name);

	[Fact]
	public void ChosenTeamFights() {
		Run("\n", "Team=Wolfs", "WolfPrefNo=2", "VampPrefNo=1");
		Assert.Equal(new Vector3(0, 0, 0), Find("Wolf2(Clone)").transform.position);
		Assert.Equal(new Vector3(4, 0, 0), Find("Vamp1(Clone)").transform.position);
		Assert.Single(GameObject.scene, g => g.name.StartsWith("Background") && g.activeSelf);
		Run("\n", "Team=Vampires", "WolfPrefNo=2", "VampPrefNo=1");
		Assert.Equal(new Vector3(0, 0, 0), Find("Vamp1(Clone)").transform.position);
		Assert.Equal(new Vector3(4, 0, 0), Find("Wolf2(Clone)").transform.position);
	}

	[Fact]
	public void NoTeamSpawnsNoFighter() {
		Run("\n", "WolfPrefNo=1", "VampPrefNo=1");
		Assert.DoesNotContain(GameObject.scene, g => g.name.EndsWith("(Clone)"));
	}

	[Fact]
	public void KeysDriveThePlayersAnimator() {
		var output = Run("W A LeftShift Space LeftControl\nS\n", "Team=Wolfs", "WolfPrefNo=1", "VampPrefNo=1");
		// A gives Horizontal -1, hence Direction -1, and W gives Vertical 1, hence Speed 1; the
		// next line's S gives Speed -1.
		Assert.Contains("[Crouch, 1] [Direction, -1] [IdleCounter, 1] [Jump, 1] [Slide, 1] [Speed, 1]", output);
		Assert.Contains("[Crouch, 0] [Direction, 0] [IdleCounter, 1.02] [Jump, 0] [Slide, 0] [Speed, -1]", output);
		Assert.Contains("CONTROLS\nMovement: W A S D\nShift: Slide\nSpace: Jump\n", output);
		// Keys pressed, then let go, on frames with no fixed step still reach the next fixed step.
		var animator = Find("Wolf1(Clone)").GetComponent<Animator>();
		Input.held = new() { KeyCode.LeftShift, KeyCode.Space, KeyCode.LeftControl };
		GameObject.Step(false);
		GameObject.Step();
		// IdleCounter gains 0.02 over this pair, as over a single fixed step before, so the
		// Update-only frame adds nothing.
		Assert.Equal("[Crouch, 1] [Direction, 0] [IdleCounter, 1.04] [Jump, 1] [Slide, 1] [Speed, 0]", animator.ToString());
		Input.held = new();
		GameObject.Step(false);
		GameObject.Step();
		Assert.Equal("[Crouch, 0] [Direction, 0] [IdleCounter, 1.06] [Jump, 0] [Slide, 0] [Speed, 0]", animator.ToString());
	}

	[Fact]
	public void IdleSwitchesAfterFiveSecondsAndLeavingIdleResetsTheCount() {
		// 251 blank steps bring Time.time to 5.02 s, just past five seconds, before the Play Run
		// message.
		Run(new string('\n', 251) + "Play Run\n\n", "Team=Wolfs", "WolfPrefNo=1", "VampPrefNo=1");
		var locomotion = Find("Wolf1(Clone)").GetComponent<StandardLocomotionControlScript>();
		Assert.Equal(2, locomotion.I_Switcher);
		Assert.Equal(0, locomotion.I_Counter);
	}

	[Fact]
	public void OnlyPoseOneSpawnsTheEffectAndAShortLivedCollision() {
		var output = Run("IronManFire 2\nIronManFire 1\nD\n" + new string('\n', 52), "Team=Wolfs", "WolfPrefNo=1", "VampPrefNo=1");
		Assert.Single(GameObject.scene, g => g.name == "Effect(Clone)");
		Assert.Same(Find("Fight").transform, Find("Effect(Clone)").transform.parent);
		Assert.Contains("Collision(Clone) <0, 0, -2>", output);
		// A step after spawning, the clone has moved 5 × 0.02 = 0.1 on x, shown with float
		// rounding.
		Assert.Contains("Collision(Clone) <0.099999994, 0, -2>", output);
		// By the end, 55 steps or 1.1 s, its Destroy time has passed and the stub has dropped it.
		Assert.Null(Find("Collision(Clone)"));
	}

	[Fact]
	public void CameraClosesSixPercentOfTheGapEachStep() {
		Run("\n\n");
		// Y starts at 3 with the target at 0, so two steps leave 3 × 0.94² ≈ 2.6508.
		Assert.Equal(3 * 0.94 * 0.94, Find("Camera").transform.position.Y, 4);
	}

	[Fact]
	public void LeaderBoardReportsTheSavedTotals() {
		var output = Run("ShowBoard\n", "FightsWon=3");
		Assert.Contains("Button is pressed\n[LEADERBOARD_ID_FIGHTS_WON, 3]\n[LEADERBOARD_ID_PERFECTS, 0]\n", output);
		// Perfects was not passed in, so the run itself stored it; it is reported as 0.
		Assert.True(PlayerPrefs.HasKey("Perfects"));
		Assert.Contains("banner=True", output);
	}
}
