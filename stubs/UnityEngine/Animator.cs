// Stand-in for the Unity engine's Animator: no controller, so the state changes only by Play.
using System.Collections.Generic;

namespace UnityEngine {
	public class Animator : Component {
		SortedDictionary<string, object> parameters = new();
		int state;
		public float speed = 1;

		/// <summary>
		/// Uses string.GetHashCode, which can change between runs, unlike Unity's stable Animator
		/// hash.
		/// </summary>
		public static int StringToHash(string name) => name.GetHashCode();
		public void SetFloat(string name, float value) => parameters[name] = value;
		public void SetInteger(string name, int value) => parameters[name] = value;
		public void Play(string stateName) => state = StringToHash(stateName);
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { nameHash = state };
		public override string ToString() => string.Join(" ", parameters);
	}

	public struct AnimatorStateInfo {
		public int nameHash;
	}
}
