/*
 * Destroys each direct child that has an EndingSprite; deeper descendants are not searched.
 */
using UnityEngine;

public class Icon : MonoBehaviour
{
	public void DeleteEndingSprite()
	{
		foreach(Transform child in transform)
		{
			if(child.GetComponent<EndingSprite>() != null)
			{
				Destroy(child.gameObject);
			}
		}
	}
}
