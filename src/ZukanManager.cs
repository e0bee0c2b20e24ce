using UnityEngine;

/// <summary>
/// The picture book: which of the items 0-98 are owned (saved as "Zukan" + id), and their sprites.
/// </summary>
public class ZukanManager : MonoBehaviour
{
	public Sprite[] zukanSprite;

	public bool IsGet(int id)
	{
		return PlayerPrefs.GetInt("Zukan" + id) == 1;
	}

	public Sprite GetSprite(int id)
	{
		return zukanSprite[id];
	}

	// 持っていないものはシルエット
	public Color GetColor(int id)
	{
		return IsGet(id) ? Color.white : Color.black;
	}
}
