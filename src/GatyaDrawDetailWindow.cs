/*
 * Fills a detail window for one collected item and plays a short pop-in scale animation. SetInit
 * looks up both managers itself, so it works straight after Instantiate and before Start. Update
 * then drives the scale from the elapsed moveTime and asks the text group to rescale on every
 * frame.
 */
using UnityEngine;

public class GatyaDrawDetailWindow : MonoBehaviour
{

	private ZukanManager zukanManagerScript;
	private ZukanDetailManager zukanDetailManagerScript;
	public GameObject mainObjData;
	public Sprite star02Sprite;
	private float moveTime;

	// Use this for initialization
	void Start ()
	{
	}

	public void SetInit(int id)
	{
		zukanManagerScript = GameObject.Find("ZukanManager").GetComponent<ZukanManager>();
		zukanDetailManagerScript = GameObject.Find("ZukanDetailManager").GetComponent<ZukanDetailManager>();
		mainObjData.GetComponent<SpriteRenderer>().sprite = zukanManagerScript.GetSprite(id);
		mainObjData.GetComponent<SpriteRenderer>().color = zukanManagerScript.GetColor(id);
		zukanDetailManagerScript.CreateTextGrp(id);

		GameObject[] _star = GameObject.FindGameObjectsWithTag("RareStar");
		foreach(GameObject item in _star)
		{
			// Stars whose index is above the item's star count get the second sprite. For example,
			// a count of 3 swaps star 4 and every star above it.
			if(item.GetComponent<Star>().GetIndex() > zukanDetailManagerScript.GetStarNum(id))
			{
				item.GetComponent<SpriteRenderer>().sprite = star02Sprite;
			}
		}
		GameObject.Find("zukan_info01").GetComponent<SpriteRenderer>().sprite	= zukanDetailManagerScript.GetGatyaDaySprite(id);
		GameObject.Find("zukan_window_info04_1").GetComponent<SpriteRenderer>().sprite = GameObject.Find("ZukanDetailManager").GetComponent<ZukanDetailManager>().GetGatyaSeriesSprite(id);
	}

	// Update is called once per frame
	void Update ()
	{
		GameObject.Find("ZukanTextGrp").BroadcastMessage("ScaleUpdate",SendMessageOptions.DontRequireReceiver);
		Vector3 imageScale = this.transform.localScale;
		// The window grows at 1.5 per second for 0.1 s, about +0.15, then shrinks at 3 per second
		// for 0.05 s, about −0.15. After 0.15 s the scale is snapped to exactly 1, which removes
		// drift from uneven frame times.
		if(moveTime < 0.1f)
		{
			imageScale += new Vector3(1.5f,1.5f,0.0f) * Time.deltaTime;
		}
		else if(moveTime < 0.15f)
		{
			imageScale -= new Vector3(3.0f,3.0f,0.0f) * Time.deltaTime;
		}

		if(moveTime > 0.15f)
		{
			imageScale = new Vector3(1.0f,1.0f,0.0f);
		}
		this.transform.localScale = imageScale;
		
		moveTime += Time.deltaTime;
	}
}
