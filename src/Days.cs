/*
 * Shows the sprite for a day index, which must lie within daySprite.
 */
using UnityEngine;

public class Days : MonoBehaviour
{
	public Sprite[] daySprite;

	public void SetSprite(int day)
	{
		GetComponent<SpriteRenderer>().sprite = daySprite[day];
	}
}
