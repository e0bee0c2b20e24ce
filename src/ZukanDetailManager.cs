/*
 * Item data lives in parallel arrays indexed by id, and gatyaDay and gatyaSeries hold indexes into
 * the two sprite arrays. A New mark is due once the item is owned, and a tap on it is saved per
 * id.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Per-item detail data (ids 0-26 GAKI, 27-71 GOODS, 72-80 OMOIDE, 81-98 LETTER) and New marks.
/// </summary>
public class ZukanDetailManager : MonoBehaviour
{
	public enum OBJ_TYPE { GAKI, GOODS, OMOIDE, LETTER };
	public string[] nameText;
	public int[] starNum;
	public int[] gatyaDay;
	public int[] gatyaSeries;
	public Sprite[] gatyaDaySprite;
	public Sprite[] gatyaSeriesSprite;

	public bool GetIsCreateNewMark(int id)
	{
		return GameObject.Find("ZukanManager").GetComponent<ZukanManager>().IsGet(id);
	}

	public bool GetIsTapNewMark(int id)
	{
		// An id that was never saved reads as 0, so it counts as not tapped.
		return PlayerPrefs.GetInt("TapNewMark" + id) == 1;
	}

	public void SetIsTapNewMark(int id)
	{
		PlayerPrefs.SetInt("TapNewMark" + id,1);
	}

	// 開いている詳細ウィンドウの下に名前を出す
	public void CreateTextGrp(int id)
	{
		GameObject textGrp = new GameObject("ZukanTextGrp");
		textGrp.AddComponent<Text>().text = nameText[id];
		// An object named DetailWindowData must exist, as OpenGatya names its window.
		textGrp.transform.SetParent(GameObject.Find("DetailWindowData").transform);
	}

	public int GetStarNum(int id)
	{
		return starNum[id];
	}

	public Sprite GetGatyaDaySprite(int id)
	{
		// A two-step lookup: if id 12 has gatyaDay 5, this returns gatyaDaySprite[5].
		return gatyaDaySprite[gatyaDay[id]];
	}

	public Sprite GetGatyaSeriesSprite(int id)
	{
		return gatyaSeriesSprite[gatyaSeries[id]];
	}
}
