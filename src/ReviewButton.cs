/*
 * Handles the three buttons of a review prompt. YES opens the store address through the postSNS
 * object and, outside the main state, turns the prompt off. NOT_SHOW only turns the prompt off. NO
 * closes the window, through DeleteReviewWindow in the main state or by returning to the main
 * state otherwise.
 */
using UnityEngine;

public class ReviewButton : MonoBehaviour
{
	public enum BUTTONE_TYPE {YES, NO, NOT_SHOW, };
	public BUTTONE_TYPE type;
	private GameManager gameManagerScript;
	public GameObject destroyObj;

	// Use this for initialization
	void Start ()
	{
		gameManagerScript = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnMouseDown()
	{
		// Presses are ignored while the back key is flagged.
		if(GameObject.Find("IconManager").GetComponent<IconManager>().GetIsBackKey())
		{
			return;
		}
		if(type == BUTTONE_TYPE.YES)
		{
			if(gameManagerScript.GetGameState() == GameManager.GAME_STATE.MAIN)
			{
			}
			else
			{
				gameManagerScript.OffIsShowReview();
			}
			GameObject.Find("postSNS").SendMessage("ExecURL",gameManagerScript.GetandroidAddress());
		}
		else if(type == BUTTONE_TYPE.NOT_SHOW)
		{
			gameManagerScript.OffIsShowReview();
		}
		else
		{
			if(gameManagerScript.GetGameState() == GameManager.GAME_STATE.MAIN)
			{
				DeleteReviewWindow();
			}
			else
			{
				gameManagerScript.SetGameState(GameManager.GAME_STATE.MAIN);
				Destroy(destroyObj);
			}
		}
	}

	/// <summary>
	/// Restores input after the window closes. A detail page clears its own flag; otherwise the
	/// popup flag is cleared, and collider owners are told to refresh only if a popup was open. The
	/// four main icon colliders are re-enabled before destroyObj is destroyed.
	/// </summary>
	public void DeleteReviewWindow()
	{
		IconManager iconManagerScript = GameObject.Find("IconManager").GetComponent<IconManager>();
		if(GameObject.Find("PageManager") != null)
		{
			GameObject.Find("PageManager").GetComponent<PageManager>().SetIsDetailWindow(false);
		}
		else
		{
			if(iconManagerScript.GetIsPopup())
			{
				iconManagerScript.SetIsPopup(false);
				GameObject.Find("SetColliderGrp").BroadcastMessage("SetBoxCollider",SendMessageOptions.DontRequireReceiver);
			}
		}
		GameObject.Find("main_icon01").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("main_icon02").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("main_icon03").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("main_icon04").GetComponent<BoxCollider2D>().enabled = true;
		Destroy(destroyObj);
	}
}
