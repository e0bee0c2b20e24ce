using UnityEngine;

/// <summary>
/// Backdrop behind the web ad.
/// </summary>
public class AdBg : MonoBehaviour
{
	public void Show()
	{
		GetComponent<SpriteRenderer>().enabled = true;
	}

	public void Hide()
	{
		GetComponent<SpriteRenderer>().enabled = false;
	}
}
