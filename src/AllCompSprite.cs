/*
 * A tappable overlay that, when released over, clears the page manager's detail-window flag, turns
 * the four main icon colliders back on and destroys its own game object.
 */
using UnityEngine;

public class AllCompSprite : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnMouseUpAsButton()
	{
		GameObject.Find("PageManager").GetComponent<PageManager>().SetIsDetailWindow(false);
		GameObject.Find("main_icon01").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("main_icon02").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("main_icon03").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("main_icon04").GetComponent<BoxCollider2D>().enabled = true;
		Destroy(this.gameObject);
	}
}
