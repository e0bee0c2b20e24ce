/*
 * Holds shared window flags that other scripts set and read, such as SetCollider reading the popup
 * flag. SetAlpha tints every main icon white at half opacity when true and full opacity when
 * false, and each icon must carry a SpriteRenderer.
 */
using UnityEngine;

/// <summary>
/// Keeps which windows are open, and dims the main icons while one is.
/// </summary>
public class IconManager : MonoBehaviour
{
	public GameObject[] mainIcon;
	private bool isPopup;
	private bool isOpenMenu;
	private bool isOptionHelp;
	private bool isBackKey;

	public bool GetIsPopup()
	{
		return isPopup;
	}

	public void SetIsPopup(bool setState)
	{
		isPopup = setState;
	}

	public bool GetIsOpenMenu()
	{
		return isOpenMenu;
	}

	public void SetIsOpenMenu(bool setState)
	{
		isOpenMenu = setState;
	}

	public bool GetIsOptionHelp()
	{
		return isOptionHelp;
	}

	public void SetIsOptionHelp(bool setState)
	{
		isOptionHelp = setState;
	}

	public bool GetIsBackKey()
	{
		return isBackKey;
	}

	public void SetAlpha(bool isAlpha)
	{
		for(int i=0; i<mainIcon.Length; i++)
		{
			mainIcon[i].GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,isAlpha ? 0.5f : 1.0f);
		}
	}
}
