/*
 * On Awake, reads the saved team and character choices from PlayerPrefs, spawns the player and
 * enemy prefabs at their spawn points, then shows one random background.
 */
using UnityEngine;

public class ChosePlayerTeam : MonoBehaviour {
	public GameObject TeamWolf, TeamVampire;
	public GameObject[] WolfsAsPlayer,WolfsasEnemy, VampsAsPlayer, VampsAsEnemy;
	public Transform  PosEnemy, PosPlayer;
	public int wolfnumber, vampnumber;
	public GameObject [] Backgrounds;
	void Awake () {
		// Saved numbers are 1-based; subtracting 1 gives the array index, so a saved 3 selects
		// element 2.
		wolfnumber = PlayerPrefs.GetInt ("WolfPrefNo") - 1;
		vampnumber = PlayerPrefs.GetInt ("VampPrefNo") - 1;
		if (PlayerPrefs.GetString ("Team") == "Wolfs") {
			Instantiate (WolfsAsPlayer [wolfnumber], PosPlayer.position, PosPlayer.rotation);
			Instantiate (VampsAsEnemy [vampnumber], PosEnemy.position, PosEnemy.rotation);
		} else if (PlayerPrefs.GetString ("Team") == "Vampires") {
			Instantiate (VampsAsPlayer [vampnumber], PosPlayer.position, PosPlayer.rotation);
			Instantiate (WolfsasEnemy [wolfnumber], PosEnemy.position, PosEnemy.rotation);
		}
		// The int overload excludes 7, giving 0 to 6; only the matching background is enabled, all
		// others disabled.
		int backgroundNumber = Random.Range (0, 7);
		for (int i = 0; i < Backgrounds.Length; i++) {
			if (backgroundNumber == i) {
				Backgrounds [i].SetActive (true);

			} else {
				Backgrounds [i].SetActive (false);
			}
		}
	}

}
