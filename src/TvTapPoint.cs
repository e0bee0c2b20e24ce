/*
 * Drives the TV ad button. Start registers it with the AdExecManager and picks a character by
 * weight. Update slides the button in while the exec timer is finished and a video is ready, and
 * hides it otherwise. A tap opens the ad popup, and CreateRandomCoin later hands out a weighted
 * reward and picks a new character.
 */
using UnityEngine;

public class TvTapPoint : MonoBehaviour
{
	public enum CREATE_TYPE { MONEY, GATYA, RANDOM };
	/// <summary>
	/// Per-character settings. weight picks which character shows on the button, and the three
	/// random weights decide the reward when that character's ad is used.
	/// </summary>
	[System.Serializable]
	public class AdTapInfo
	{
		public int charaId;
		public Sprite sprite;
		public int weight;
		public int randomCreateMoneyWeight;
		public int randomCreateGatyaWeight;
		public int randomFeverWeight;
	}
	readonly Vector3 localMovePoint = new Vector3(-248.5f,353.5f,0.0f);
	readonly Vector3 localInitPosition = new Vector3(-352.0f,353.5f,0.0f);
	public GameObject adTvObj;
	private GameObject adTvData;
	public GameObject[] presentObj;
	private ExecManager execManagerScript;
	private GameManager gameManagerScript;
	private IconManager iconManagerScript;
	private AdManager adManagerScript;
	public AdTapInfo[] adTapInfoList;
	public Sprite[] adSpriteBg;
	private int selectIndex;
	private bool isTimerOn;

	/// <summary>
	/// Percent chance, from 0 to 100, that the isRandom path of CreateRandomCoin gives anything.
	/// </summary>
	public int interstitialProb = 80;

	/// <summary>
	/// Entry 0 is always a candidate, with a fixed weight of 1; entries 1–4 join only if their
	/// character is collected. For example, with only entries 1 and 3 collected, at weights 10 and
	/// 20, totalWeight is 31 and setChara is {0,1,3,0,0}. A roll of 0 picks entry 0, 1–10 picks
	/// entry 1 and 11–30 picks entry 3.
	/// </summary>
	private void RandomSetAd()
	{
		ZukanManager zukanManagerScript = GameObject.Find("ZukanManager").GetComponent<ZukanManager>();

		int totalWeight = 1;
		int[] setChara = new int[5]{0,0,0,0,0};
		int index = 1;
		setChara[0] = 0;
		for(int i=1; i<5; i++)
		{
			if(zukanManagerScript.IsGet(adTapInfoList[i].charaId))
			{
				totalWeight += adTapInfoList[i].weight;
				setChara[index] = i;
				index++;
			}
		}

		int weightSum = 1;
		int toNum = Random.Range(0,totalWeight);
		for(int i=0; i<5; i++)
		{
			if(toNum < weightSum)
			{
				this.GetComponent<SpriteRenderer>().sprite = adTapInfoList[setChara[i]].sprite;
				selectIndex = setChara[i];
				break;
			}
			weightSum += adTapInfoList[setChara[i+1]].weight;
		}
	}

	// Use this for initialization
	void Start ()
	{
		execManagerScript = GameObject.Find("AdExecManager").GetComponent<ExecManager>();
		GameObject.Find("AdExecManager").GetComponent<ExecManager>().SetExecObject(this.gameObject);
		gameManagerScript = GameObject.Find("GameManager").GetComponent<GameManager>();
		iconManagerScript = GameObject.Find("IconManager").GetComponent<IconManager>();
		adManagerScript = GameObject.Find("Ad").GetComponent<AdManager>();
		RandomSetAd();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(gameManagerScript.GetGameState() == GameManager.GAME_STATE.TITLE)
		{
			return;
		}
		if(iconManagerScript.GetIsPopup() || iconManagerScript.GetIsOpenMenu())
		{
			this.GetComponent<BoxCollider2D>().enabled = false;
		}
		else
		{
			this.GetComponent<BoxCollider2D>().enabled = true;
		}
		Vector3 imagePos = this.transform.localPosition;
		if(execManagerScript.IsFinish() && adManagerScript.isVideoReady())
		{
			adManagerScript.DisableWebAd();
			GameObject.Find("TvTapPoint").GetComponent<SpriteRenderer>().enabled = true;
			// The button moves toward its shown spot at 100 units per second and snaps there once
			// within 2.5. The 103.5-unit path from the start spot takes about a second.
			Vector3 normalize = localMovePoint-imagePos;
			normalize.Normalize();
			imagePos += normalize * 100.0f * Time.deltaTime;

			if(Vector3.Distance(imagePos,localMovePoint) < 2.5f)
			{
				imagePos = localMovePoint;
			}
		}
		else
		{
			if(iconManagerScript.GetIsPopup() || iconManagerScript.GetIsOpenMenu())
			{
			}
			else
			{
				adManagerScript.EnableWebAd();
			}
			GameObject.Find("TvTapPoint").GetComponent<SpriteRenderer>().enabled = false;
			// Otherwise the button is hidden and reset to its start spot, and the web ad is
			// re-enabled unless a popup or menu is open.
			imagePos = localInitPosition;
		}
		this.transform.localPosition = imagePos;
	}

	private void Exec()
	{	
	}

	public void ExecFromLoad()
	{
	}

	void OnMouseDown()
	{
		// A tap is ignored while the last popup still exists.
		if(adTvData != null)
		{
			return;
		}
		if(gameManagerScript.GetGameState() == GameManager.GAME_STATE.TITLE)
		{
			return;
		}
		if(execManagerScript.IsFinish())
		{
			if(GameObject.Find("IconManager").GetComponent<IconManager>().GetIsPopup() || GameObject.Find("IconManager").GetComponent<IconManager>().GetIsOpenMenu())
			{
				return;
			}

			// The popup is shifted by the camera's x and parented to the camera. Its background
			// matches the character chosen by RandomSetAd.
			adTvData = (GameObject)Instantiate(adTvObj,adTvObj.transform.position + new Vector3(Camera.main.transform.position.x,0.0f,0.0f),Quaternion.identity);
			adTvData.name = "AdPopWindow";
			adTvData.transform.SetParent(Camera.main.transform);
			adTvData.GetComponent<SpriteRenderer>().sprite = adSpriteBg[selectIndex];

			iconManagerScript.SetIsPopup(true);

			iconManagerScript.SetAlpha(true);
			iconManagerScript.SetIsOpenMenu(true);

			GameObject.Find("SetColliderGrp").BroadcastMessage("SetBoxCollider",SendMessageOptions.DontRequireReceiver);
			GameObject.Find("SoundManager").GetComponent<SoundManager>().PlaySE(SoundManager.SE.TV_TAP);
		}
	}

	public void CreateRandomCoin(bool isRandom = false)
	{
		if(!isRandom)
		{
			// The first non-random call, made while no fever key is saved, always starts fever and
			// saves the key. Later calls roll over the money, gatya and fever weights in that
			// order. For example, with 50/30/20, rolls 0–49 give presentObj[0], 50–79 give
			// presentObj[1] and 80–99 start fever.
			if(!PlayerPrefs.HasKey("fever"))
			{
				GameObject.Find("CharaCreateManager").GetComponent<CharaCreateManager>().SetIsFever();
				PlayerPrefs.SetInt("fever",1);
			}
			else
			{
				//出るもの抽選
				int totalNum = adTapInfoList[selectIndex].randomCreateMoneyWeight + adTapInfoList[selectIndex].randomCreateGatyaWeight + adTapInfoList[selectIndex].randomFeverWeight;
				int toNum = Random.Range(0,totalNum);

				int nowWeight = adTapInfoList[selectIndex].randomCreateMoneyWeight;
				if(toNum < nowWeight)
				{
					Instantiate(presentObj[0]);
					RandomSetAd();
					return;
				}
				nowWeight += adTapInfoList[selectIndex].randomCreateGatyaWeight;
				if(toNum < nowWeight)
				{
					Instantiate(presentObj[1]);
				}
				else
				{
					GameObject.Find("CharaCreateManager").GetComponent<CharaCreateManager>().SetIsFever();
				}
			}
			RandomSetAd();
		}
		else
		{
			// After the interstitialProb roll, a second roll below the gatya weight gives
			// presentObj[3], and any other roll gives presentObj[2]. For example, money 30 and
			// gatya 70 give presentObj[3] 70% of the time. No new character is picked on this
			// path.
			if(Random.Range(0,100) < interstitialProb)
			{
				//出るもの抽選インタースティシャル
				int totalNum = adTapInfoList[selectIndex].randomCreateMoneyWeight + adTapInfoList[selectIndex].randomCreateGatyaWeight;
				int toNum = Random.Range(0,totalNum);

				if(toNum < totalNum - adTapInfoList[selectIndex].randomCreateMoneyWeight)
				{
					Instantiate(presentObj[3]);
				}
				else
				{
					Instantiate(presentObj[2]);
				}
			}
		}
	}

	/// <summary>
	/// SetFirstTimer re-registers this object before calling StartExec(1), while SetAdTimer calls
	/// StartExec(1) only while isTimerOn is set.
	/// </summary>
	public void SetFirstTimer()
	{
		GameObject.Find("AdExecManager").GetComponent<ExecManager>().SetExecObject(this.gameObject);
		GameObject.Find("AdExecManager").GetComponent<ExecManager>().StartExec(1);
	}
		
	public void SetAdTimer()
	{
		if(isTimerOn)
		{
			GameObject.Find("AdExecManager").GetComponent<ExecManager>().StartExec(1);
		}
	}


	public void SetIsTimerOn(bool setState)
	{
		isTimerOn = setState;
	}
}
