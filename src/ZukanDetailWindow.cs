/*
 * Shows an item's picture-book sprite in this window and adds its name text under the object named
 * DetailWindowData.
 */
using UnityEngine;

public class ZukanDetailWindow : MonoBehaviour
{
	public void SetLetterPosition(int id)
	{
		GetComponent<SpriteRenderer>().sprite = GameObject.Find("ZukanManager").GetComponent<ZukanManager>().GetSprite(id);
		GameObject.Find("ZukanDetailManager").GetComponent<ZukanDetailManager>().CreateTextGrp(id);
	}
}
