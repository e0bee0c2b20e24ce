/*
 * Runs the title screen in two phases: first the title images fade out, then a tap above y = −250
 * starts the game. Whether the Help key exists in PlayerPrefs decides, in both Start and SetStart,
 * whether the first-run help is shown and some UI is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleManager : MonoBehaviour
{
	private Image imageComp;
	public GameObject[] titleObj;
	private float logoTime = 1.5f;
	private bool isLogo;
	public GameObject helpObj;
	public GameObject[] alphaUi;
	public GameObject[] alphaText;

	// Use this for initialization
	void Start ()
	{
		if(!PlayerPrefs.HasKey("Help"))
		{
			for(int i=0; i<alphaUi.Length; i++)
			{
				alphaUi[i].GetComponent<Image>().enabled = false;
			}
			for(int i=0; i<alphaText.Length; i++)
			{
				alphaText[i].GetComponent<Text>().enabled = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!isLogo)
		{
			// logoTime starts at 1.5, so the fade begins after half a second, or on the frame
			// after a tap jumps it to 2.0. Alpha drops by 2 per second, so a full fade takes about
			// 0.5 s, and the first image's alpha is copied to all the others.
			if(logoTime > 2.0f)
			{
				Color color = titleObj[0].GetComponent<Image>().color;
				color.a -= 2.0f*Time.deltaTime;

				for(int i=0; i<titleObj.Length; i++)
				{
					titleObj[i].GetComponent<Image>().color =  color;
					if(color.a <= 0.0f)
					{
						// Only index 0 starts the BGM, so it plays once even though every image is
						// destroyed in the same frame.
						if(i == 0)
						{
							GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayBGM(SoundManager.BGM.MAIN,true);
						}
						Destroy(titleObj[i]);
						isLogo = true;
					}
				}	
			}
			else
			{
				if(Input.GetMouseButtonDown(0))
				{
					logoTime = 2.0f;
				}
			}
			logoTime += Time.deltaTime;
		}
		else
		{
			Vector3 objScreenPoint = Camera.main.WorldToScreenPoint(this.transform.position);
			Vector3 touchPoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,objScreenPoint.z));
			if(touchPoint.y > -250.0f && Input.GetMouseButtonDown(0))
			{
				GameObject.Find("SoundManager").GetComponent<SoundManager>().PlaySE(SoundManager.SE.BUTTON_OK);
				SetStart();
			}
		}
	}

	public void SetStart()
	{
		if(!PlayerPrefs.HasKey("Help"))
		{
			GameObject hObj = (GameObject)Instantiate(helpObj);
			// The help object is placed 640 to the right of its prefab's x, plus the camera's x,
			// with y and z set to zero.
			hObj.transform.position = new Vector3(Camera.main.transform.position.x + hObj.transform.position.x + 640,0.0f,0.0f);
			GameObject.Find("IconManager").GetComponent<IconManager>().SetIsOptionHelp(true);
		}
		GameObject.Find("GameManager").GetComponent<GameManager>().AddReviewCount();
		Destroy(this.gameObject);
	}
}
