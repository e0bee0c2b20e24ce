/*
 * Entering MAIN from another state starts the TV tap point's first ad timer. AddReviewCount either
 * shows the review window, leaving the state as it is, or moves the game to MAIN. The counts and
 * the day are stored in PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// Holds the game state, the review prompt's count and the day of the week.
/// </summary>
public class GameManager : MonoBehaviour
{
	public enum GAME_STATE { TITLE, MAIN };
	private GAME_STATE gameState = GAME_STATE.TITLE;
	public string androidAddress;
	public GameObject reviewObj;
	public int reviewInterval = 3;

	public GAME_STATE GetGameState()
	{
		return gameState;
	}

	public void SetGameState(GAME_STATE setState)
	{
		// プレイ開始時に広告タイマーを始める
		if(gameState != GAME_STATE.MAIN && setState == GAME_STATE.MAIN)
		{
			GameObject.Find("TvTapPoint").GetComponent<TvTapPoint>().SetFirstTimer();
		}
		gameState = setState;
	}

	public string GetandroidAddress()
	{
		return androidAddress;
	}

	public void AddReviewCount()
	{
		// A missing key reads as 0, so the first call stores 1.
		int count = PlayerPrefs.GetInt("ReviewCount") + 1;
		PlayerPrefs.SetInt("ReviewCount",count);
		// With reviewInterval 3, counts 3, 6 and 9 show the window. Once NotShowReview exists,
		// every call goes straight to MAIN.
		if(!PlayerPrefs.HasKey("NotShowReview") && count % reviewInterval == 0)
		{
			Instantiate(reviewObj);
			return;
		}
		SetGameState(GAME_STATE.MAIN);
	}

	public void OffIsShowReview()
	{
		PlayerPrefs.SetInt("NotShowReview",1);
	}

	public void SetDay()
	{
		// Cycles through 0 to 6, so day 6 becomes 0.
		PlayerPrefs.SetInt("Day",(GetNowDay() + 1) % 7);
	}

	public int GetNowDay()
	{
		return PlayerPrefs.GetInt("Day");
	}
}
