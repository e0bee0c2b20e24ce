/*
 * Title-screen buttons for sharing and for an app link. On each press, Update does its own hit
 * test: it compares the world-space pointer with a box around the icon's local position, then
 * calls the matching Tap method. The share buttons ask the postSNS object for a screenshot and
 * post 0.1 s later through PostSNS.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleIcon : MonoBehaviour
{
	public enum ICON_TYPE { LINE, TWITTER, FACEBOOK, Appli, }
	public ICON_TYPE iconType;
	public GameObject zukanManagerObj;
	private GameManager gameManagerScript;
	public string iphoneAddress;
	public string androidAddress;


	// Use this for initialization
	void Start ()
	{
		gameManagerScript = GameObject.Find("GameManager").GetComponent<GameManager>();
		// The app icon stays visible only when items 81 and 82 are both collected. Otherwise its
		// alpha is set to 0, and Update reads that value to ignore taps on it.
		if(iconType == ICON_TYPE.Appli)
		{
			if(zukanManagerObj.GetComponent<ZukanManager>().IsGet(81) && zukanManagerObj.GetComponent<ZukanManager>().IsGet(82))
			{
				return;
			}
			GetComponent<Image>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		Vector3 objScreenPoint = Camera.main.WorldToScreenPoint(this.transform.position);
		Vector3 touchPoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,objScreenPoint.z));

		if(Input.GetMouseButtonDown(0))
		{
			switch(iconType)
			{
				case ICON_TYPE.Appli:
					// The app icon's hit box is 260 wide and 130 high (±130, ±65), while the share
					// icons use 60 by 60. The bounds are strict, so a point exactly on an edge
					// misses.
					if(touchPoint.y < this.transform.localPosition.y + 65.0f &&
						touchPoint.y > this.transform.localPosition.y - 65.0f &&
						touchPoint.x < this.transform.localPosition.x + 130.0f &&
						touchPoint.x > this.transform.localPosition.x - 130.0f)
					{
						if(GetComponent<Image>().color.a == 0.0f)
						{
							return;
						}
						TapAppli();
					}
					break;
				case ICON_TYPE.FACEBOOK:
					if(touchPoint.y < this.transform.localPosition.y + 30.0f &&
						touchPoint.y > this.transform.localPosition.y - 30.0f &&
						touchPoint.x < this.transform.localPosition.x + 30.0f &&
						touchPoint.x > this.transform.localPosition.x - 30.0f)
					{
						TapFacebook();
					}
					break;
				case ICON_TYPE.LINE:
					if(touchPoint.y < this.transform.localPosition.y + 30.0f &&
						touchPoint.y > this.transform.localPosition.y - 30.0f &&
						touchPoint.x < this.transform.localPosition.x + 30.0f &&
						touchPoint.x > this.transform.localPosition.x - 30.0f)
					{
						TapLine();
					}
					break;
				case ICON_TYPE.TWITTER:
					if(touchPoint.y < this.transform.localPosition.y + 30.0f &&
						touchPoint.y > this.transform.localPosition.y - 30.0f &&
						touchPoint.x < this.transform.localPosition.x + 30.0f &&
						touchPoint.x > this.transform.localPosition.x - 30.0f)
					{
						TapTwitter();
					}
					break;
				}
			}
		}

		public void TapAppli()
		{
			GameObject.Find("postSNS").SendMessage("ExecURL",androidAddress);
		}
		
		public void TapLine()
		{
			GameObject.Find("postSNS").SendMessage("TakeScreenShot");
			// Invoke calls PostSNS by name after 0.1 s, so the screenshot request runs a moment
			// before the post. Renaming PostSNS would silently stop posting.
			this.Invoke ("PostSNS", 0.1f);
		}
		
		public void TapTwitter()
		{
			GameObject.Find("postSNS").SendMessage("TakeScreenShot");
			this.Invoke ("PostSNS", 0.1f);
		}
		
		public void TapFacebook()
		{
			GameObject.Find("postSNS").SendMessage("TakeScreenShot");
			this.Invoke ("PostSNS", 0.1f);
		}

		private void PostSNS()
		{
		// Each icon type maps to its own message name on postSNS; Twitter sends Tweet. The app
		// type has no case here and posts nothing.
		switch(iconType)
		{
			case ICON_TYPE.FACEBOOK:
				Debug.Log("Facebook");
				GameObject.Find("postSNS").SendMessage("Facebook");
				break;
			case ICON_TYPE.LINE:
				Debug.Log("LINE");
				GameObject.Find("postSNS").SendMessage("LINE");
				break;
			case ICON_TYPE.TWITTER:
				Debug.Log("TWITTER");
				GameObject.Find("postSNS").SendMessage("Tweet");
				break;
			}
		}
}
