/*
 * Sets the ad banner flag on Awake, then on Start stores missing fight and perfect counters as 0,
 * activates Google Play Games, starts sign-in and submits both saved counts to their leaderboards;
 * ShowBoard opens the leaderboard UI when signed in, otherwise starts sign-in again.
 */
using UnityEngine;

public class LeaderBoard : MonoBehaviour
{
    public int wonfights;
    public int PerfectsWon;
    // Use this for initialization
    void Awake()
    {
        AdsCaller.IsbanView = true;
    }
    void Start()
    {

        // Counters absent on first launch are written as 0 before being read.
        if (!PlayerPrefs.HasKey("FightsWon"))
        {
            PlayerPrefs.SetInt("FightsWon", 0);
        }

        if (!PlayerPrefs.HasKey("Perfects"))
        {
            PlayerPrefs.SetInt("Perfects", 0);
        }


        GooglePlayGames.PlayGamesPlatform.Activate();

        GooglePlayGames.PlayGamesPlatform.Instance.Authenticate((bool sucess) =>
        {
        });

        wonfights = PlayerPrefs.GetInt("FightsWon");
        PerfectsWon = PlayerPrefs.GetInt("Perfects");


        // Scores are reported right after the authenticate call, without waiting for its empty
        // callback.
        GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(wonfights, "LEADERBOARD_ID_FIGHTS_WON", (bool sucess) =>
        {
        });

        GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(PerfectsWon, "LEADERBOARD_ID_PERFECTS", (bool sucess) =>
        {
        });

    }
    // Update is called once per frame

    void Update()
    {

    }
    public void ShowBoard()
    {

        print("Button is pressed");
        if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
        {
            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI();
        }
        else
        {

            GooglePlayGames.PlayGamesPlatform.Instance.Authenticate((bool sucess) =>
            {
            });
        }

    }

}
