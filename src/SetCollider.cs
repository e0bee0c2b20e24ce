/*
 * Enables the box collider only while IconManager has no popup flagged.
 */
using UnityEngine;

public class SetCollider : MonoBehaviour
{
	public void SetBoxCollider()
	{
		GetComponent<BoxCollider2D>().enabled = !GameObject.Find("IconManager").GetComponent<IconManager>().GetIsPopup();
	}
}
