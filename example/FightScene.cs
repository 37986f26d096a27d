// The engine's part: builds the fight scene that the Unity scene file would hold, then runs one fixed
// step for each line of standard input (held keys, or a message to every active object).
using System;
using UnityEngine;

public static class FightScene {
	public static void Main() {
		// All team fields are set before the input loop, because the stub runs Awake and Start at
		// the first Step, not in AddComponent.
		var team = new GameObject("Fight").AddComponent<ChosePlayerTeam>();
		team.PosPlayer = new GameObject("PosPlayer").transform;
		team.PosPlayer.SetParent(team.transform);
		team.PosEnemy = new GameObject("PosEnemy").transform;
		team.PosEnemy.position = new Vector3(4, 0, 0);
		var effect = new GameObject("Effect");
		var collision = new GameObject("Collision");
		collision.AddComponent<MoveWithConstantSpeed>().speed = 5;
		// Inactive, these serve only as templates that Step skips; the stub's Instantiate makes
		// clones that start active.
		effect.SetActive(false);
		collision.SetActive(false);

		GameObject Fighter(string name, bool player) {
			var fighter = new GameObject(name);
			fighter.AddComponent<Animator>().Play("Idle.idle");
			fighter.SetActive(false);
			// Only player fighters get locomotion and attack components, all aimed at PosPlayer
			// and the two templates.
			if (player) {
				fighter.AddComponent<StandardLocomotionControlScript>();
				var attack = fighter.AddComponent<AttackEffects>();
				attack.EffectTrans = team.PosPlayer;
				attack.Effect = effect;
				attack.Collobject = collision;
			}
			return fighter;
		}
		team.WolfsAsPlayer = new[] { Fighter("Wolf1", true), Fighter("Wolf2", true) };
		team.WolfsasEnemy = new[] { Fighter("Wolf1", false), Fighter("Wolf2", false) };
		team.VampsAsPlayer = new[] { Fighter("Vamp1", true), Fighter("Vamp2", true) };
		team.VampsAsEnemy = new[] { Fighter("Vamp1", false), Fighter("Vamp2", false) };
		team.Backgrounds = new GameObject[7];
		for (int i = 0; i < 7; i++) team.Backgrounds[i] = new GameObject("Background" + i);
		var camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 3, -6);
		camera.AddComponent<ThirdPersonCamera>().target = team.PosPlayer;
		new GameObject("LeaderBoard").AddComponent<LeaderBoard>();

		for (string line; (line = Console.ReadLine()) != null;) {
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A first word that names no KeyCode makes the line a message holding no keys, e.g.
			// "IronManFire 2"; "W A" holds W and A, and "W Jump" throws in Enum.Parse.
			bool message = words.Length > 0 && !Enum.IsDefined(typeof(KeyCode), words[0]);
			Input.held = message ? new() : new(Array.ConvertAll(words, Enum.Parse<KeyCode>));
			GameObject.Step();
			// The argument is an int if it parses, else the word itself, or null when absent,
			// which the stub's Call turns into a call with no arguments.
			if (message) Send(words[0], words.Length < 2 ? null : int.TryParse(words[1], out int number) ? number : words[1]);
			// A blank line still advances time by 0.02 s but prints nothing.
			if (words.Length == 0) continue;
			Console.WriteLine($"t={Time.time:F2} banner={AdsCaller.IsbanView}");
			Send("OnGUI");
			foreach (var gameObject in GameObject.scene.FindAll(g => g.activeSelf))
				Console.WriteLine($"  {gameObject.name} {gameObject.transform.position} {gameObject.GetComponent<Animator>()}");
		}
	}

	static void Send(string methodName, object value = null) {
		// FindAll copies the list first, so objects spawned during the send miss this message.
		foreach (var gameObject in GameObject.scene.FindAll(g => g.activeSelf)) gameObject.SendMessage(methodName, value);
	}
}
