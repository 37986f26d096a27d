// Stand-in for the Unity engine's time, input, preferences and GUI: keys come from Input.held,
// preferences from the environment, and labels go to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float time, deltaTime = 0.02f, fixedDeltaTime = 0.02f;
	}

	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public enum KeyCode { W, A, S, D, Space, LeftShift, LeftControl }

	public static class Input {
		public static HashSet<KeyCode> held = new();

		public static bool GetKey(KeyCode key) => held.Contains(key);
		/// <summary>
		/// Axes read -1, 0 or 1 at once, with none of the smoothing of Unity's GetAxis, and any
		/// name but "Horizontal" reads W and S.
		/// </summary>
		public static float GetAxis(string axisName) => axisName == "Horizontal" ? Held(KeyCode.D) - Held(KeyCode.A) : Held(KeyCode.W) - Held(KeyCode.S);
		static int Held(KeyCode key) => held.Contains(key) ? 1 : 0;
	}

	public static class PlayerPrefs {
		public static string GetString(string key) => Environment.GetEnvironmentVariable(key) ?? "";
		public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;
		public static bool HasKey(string key) => Environment.GetEnvironmentVariable(key) != null;
		public static void SetInt(string key, int value) => Environment.SetEnvironmentVariable(key, value.ToString());
	}

	public static class GUILayout {
		public static void Label(string text) => Console.WriteLine(text);
	}
}
