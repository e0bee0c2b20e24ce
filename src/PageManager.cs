/*
 * Closing the detail window first clears IconManager's popup flag, then tells SetColliderGrp's
 * objects to recompute their colliders, so they re-enable.
 */
using UnityEngine;

public class PageManager : MonoBehaviour
{
	private bool isDetailWindow;

	public void SetIsDetailWindow(bool setState)
	{
		isDetailWindow = setState;
		if(!isDetailWindow)
		{
			GameObject.Find("IconManager").GetComponent<IconManager>().SetIsPopup(false);
			GameObject.Find("SetColliderGrp").BroadcastMessage("SetBoxCollider",SendMessageOptions.DontRequireReceiver);
		}
	}
}
