/*
 * Opens the next unread letter when the letter icon is pressed. Update hit-tests the mouse
 * position against every 2D collider under it and calls OnMouse for each one tagged LetterIcon.
 * OnMouse then checks the press, the title state and the popup, menu and back-key flags before it
 * opens a window.
 */
using UnityEngine;

public class LetterIcon : MonoBehaviour
{
	private ZukanManager zukanManagerScript;
	private ZukanDetailManager zukanDetailManagerScript;
	private IconManager iconManagerScript;
	private GameManager gameManagerScript;
	public GameObject LetterDetailWindow;

	// Use this for initialization
	void Start ()
	{
		gameManagerScript = GameObject.Find("GameManager").GetComponent<GameManager>();
		zukanManagerScript = GameObject.Find("ZukanManager").GetComponent<ZukanManager>();
		zukanDetailManagerScript = GameObject.Find("ZukanDetailManager").GetComponent<ZukanDetailManager>();
		iconManagerScript = GameObject.Find("IconManager").GetComponent<IconManager>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		Vector3 objScreenPoint = Camera.main.WorldToScreenPoint(this.transform.position);
		// The mouse is projected at the icon's own screen depth, so the world point lands in the
		// icon's plane.
		Vector3 touchPoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,objScreenPoint.z));
		Vector2 point = new Vector2(touchPoint.x, touchPoint.y);
		
		var hitColliders = Physics2D.OverlapPointAll(point);
		if(hitColliders.Length > 0)
		{
			foreach (var item in hitColliders)
			{
				if(item.tag == "LetterIcon")
				{
					OnMouse();
				}
			}
		}
	}

	private void OnMouse()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(gameManagerScript.GetGameState() == GameManager.GAME_STATE.TITLE)
			{
				return;	
			}

			if(iconManagerScript.GetIsPopup() || iconManagerScript.GetIsOpenMenu() || iconManagerScript.GetIsBackKey())
			{
				return;
			}

			//先にお手紙があるものでNewマークないものを調べて出す
			for(int i=81; i<=98; i++)
			{
				// Ids 81–98 are scanned in order, and the first collected letter not yet tapped is
				// opened and marked as tapped, so each press shows the next letter. Setting the
				// popup flag also makes a second overlapping LetterIcon collider return early in
				// the same frame instead of opening another window.
				if(zukanManagerScript.IsGet(i) && !zukanDetailManagerScript.GetIsTapNewMark(i))
				{
					GameObject window = (GameObject)Instantiate(LetterDetailWindow);
					window.transform.name = "DetailWindowData";
					window.GetComponent<ZukanDetailWindow>().SetLetterPosition(i);
					iconManagerScript.SetIsPopup(true);
					GameObject.Find("Ad").SendMessage("HideWebAd");
					GameObject.Find("SetColliderGrp").BroadcastMessage("SetBoxCollider",SendMessageOptions.DontRequireReceiver);
					GameObject.Find("IconManager").GetComponent<IconManager>().SetAlpha(true);
					zukanDetailManagerScript.SetIsTapNewMark(i);
					break;
				}
			}
		}
	}
}
