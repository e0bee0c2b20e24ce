/*
 * Hides a category's new-mark badge once every item in that category that was given a new mark has
 * been tapped. The check runs once in Start and again whenever CheackNewMark is called from
 * outside.
 */
using UnityEngine;

public class CategoryNewMark : MonoBehaviour
{
	public ZukanDetailManager.OBJ_TYPE categoryType;
	private ZukanDetailManager zukanDetailManagerScript;

	// Use this for initialization
	void Start ()
	{
		zukanDetailManagerScript = GameObject.Find("ZukanDetailManager").GetComponent<ZukanDetailManager>();
		CheackNewMark();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Each category owns a fixed, inclusive id range: GAKI 0–26, GOODS 27–71, OMOIDE 72–80 and
	/// LETTER 81–98. A range with no created marks counts as all tapped, and any other category
	/// value skips every loop, so both cases hide the badge.
	/// </summary>
	public void CheackNewMark()
	{
		bool isAllTap = true;
		switch(categoryType)
		{
		case ZukanDetailManager.OBJ_TYPE.GAKI:
			for(int i=0; i<=26; i++)
			{
				if(zukanDetailManagerScript.GetIsCreateNewMark(i) && !zukanDetailManagerScript.GetIsTapNewMark(i))
				{
					isAllTap = false;
				}
			}
			break;
		case ZukanDetailManager.OBJ_TYPE.GOODS:
			for(int i=27; i<=71; i++)
			{
				if(zukanDetailManagerScript.GetIsCreateNewMark(i) && !zukanDetailManagerScript.GetIsTapNewMark(i))
				{
					isAllTap = false;
				}
			}
			break;
		case ZukanDetailManager.OBJ_TYPE.OMOIDE:
			for(int i=72; i<=80; i++)
			{
				if(zukanDetailManagerScript.GetIsCreateNewMark(i) && !zukanDetailManagerScript.GetIsTapNewMark(i))
				{
					isAllTap = false;
				}
			}
			break;
		case ZukanDetailManager.OBJ_TYPE.LETTER:
			for(int i=81; i<=98; i++)
			{
				if(zukanDetailManagerScript.GetIsCreateNewMark(i) && !zukanDetailManagerScript.GetIsTapNewMark(i))
				{
					isAllTap = false;
				}
			}
			break;
		}

		if(isAllTap)
		{
			// This only ever hides the badge; nothing here turns the renderer back on.
			this.GetComponent<SpriteRenderer>().enabled = false;
		}
	}
}
