using UnityEngine;

public class AdsCaller : MonoBehaviour {
	// Set by LeaderBoard.Awake: the banner ad is to show.
	public static bool IsbanView;
}
