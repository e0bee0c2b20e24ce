using UnityEngine;

/// <summary>
/// Complete mark of the day's gacha: shown once every item of that gacha is owned.
/// </summary>
public class SetComplete : MonoBehaviour
{
	public void SetAlpha()
	{
		ZukanManager zukanManagerScript = GameObject.Find("ZukanManager").GetComponent<ZukanManager>();
		ZukanDetailManager zukanDetailManagerScript = GameObject.Find("ZukanDetailManager").GetComponent<ZukanDetailManager>();
		int nowDay = GameObject.Find("GameManager").GetComponent<GameManager>().GetNowDay();
		bool isComplete = true;
		for(int i=0; i<zukanDetailManagerScript.gatyaDay.Length; i++)
		{
			if(zukanDetailManagerScript.gatyaDay[i] == nowDay && !zukanManagerScript.IsGet(i))
			{
				isComplete = false;
			}
		}
		GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,isComplete ? 1.0f : 0.0f);
	}
}
