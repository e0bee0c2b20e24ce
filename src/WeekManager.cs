/*
 * Keeps the displayed day in step with the game's day. On first use, it registers itself with the
 * ExecWeekManager and calls StartExec(0). Exec and ExecFromLoad then both call SetDay, update the
 * day sprite and, when gacha_info08 exists, refresh its alpha.
 */
using UnityEngine;

public class WeekManager : MonoBehaviour
{
	private ExecManager execManagerScript;
	private GameManager gameManagerScript;
	private Days daysScript;

	// Use this for initialization
	void Start ()
	{
		SetScript();
	}

	void SetScript()
	{
		// The null check makes the lookups and StartExec(0) happen only once, and lets Exec or
		// ExecFromLoad work even before Start has run.
		if(execManagerScript == null)
		{
			execManagerScript = GameObject.Find("ExecWeekManager").GetComponent<ExecManager>();
			execManagerScript.SetExecObject(this.gameObject);
			execManagerScript.StartExec(0);
			gameManagerScript = GameObject.Find("GameManager").GetComponent<GameManager>();
			daysScript = GameObject.Find("top_ui_info01").GetComponent<Days>();
		}
	}

	private void Exec()
	{
		SetScript();
		gameManagerScript.SetDay();
		daysScript.SetSprite(gameManagerScript.GetNowDay());
		if(GameObject.Find("gacha_info08") != null)
		{
			GameObject.Find("gacha_info08").GetComponent<SetComplete>().SetAlpha();
		}
	}

	public void ExecFromLoad()
	{
		SetScript();
		gameManagerScript.SetDay();
		daysScript.SetSprite(gameManagerScript.GetNowDay());
		if(GameObject.Find("gacha_info08") != null)
		{
			GameObject.Find("gacha_info08").GetComponent<SetComplete>().SetAlpha();
		}
	}


	// Update is called once per frame
	void Update ()
	{
	}
}
