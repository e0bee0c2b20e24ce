/*
 * A tappable piece of trash. Holding the button over it flings it once with a random velocity,
 * reports the tap to the GomiCreateManager and removes its collider components. From then on,
 * Update spins it and drops it under gravity until it falls below y = −600, where it is destroyed.
 */
using UnityEngine;

public class Trash : MonoBehaviour
{
	private bool isTap;
	private float rotationZ;
	private GameManager gameManagerScript;
	private int spriteIndex;
	private Vector3 movePower = Vector3.zero;

	// Use this for initialization
	void Start ()
	{
		gameManagerScript = GameObject.Find("GameManager").GetComponent<GameManager>();
	}

	public void SetSprite(int setIndex)
	{
		spriteIndex = setIndex;
		GetComponent<SpriteRenderer>().sprite = GameObject.Find("GomiCreateManager").GetComponent<GomiCreateManager>().GetGomiSprite(spriteIndex);
	}

	public int GetSpriteIndex()
	{
		return spriteIndex;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(isTap)
		{
			transform.rotation = Quaternion.Euler(0.0f,0.0f,rotationZ);
			// The trash rotates at 400 degrees per second: a rightward fling decreases Z and a
			// leftward one increases it.
			if(movePower.x > 0.0f)
			{
				rotationZ -= 400.0f*Time.deltaTime;
			}
			else
			{
				rotationZ += 400.0f*Time.deltaTime;
			}

			Vector3 pos = transform.position;
			// Gravity of 3000 units per second squared (100 a frame at 30 frames per second).
			movePower.y -= 3000.0f*Time.deltaTime;
			pos += movePower * Time.deltaTime;
			transform.position = pos;

			if(transform.position.y < -600.0f)
			{
				Destroy(this.gameObject);
			}
		}
	}

	void OnMouseOver()
	{
		if(gameManagerScript.GetGameState() == GameManager.GAME_STATE.TITLE)
		{
			return;
		}
		// GetMouseButton lets a held drag sweep up trash, and isTap makes each piece count only
		// once. With an upward speed of 1200 and gravity of 3000, it rises 240 units over 0.4 s.
		if(Input.GetMouseButton(0) && !isTap)
		{
			isTap = true;
			movePower.y = Random.Range(800.0f,1500.0f);
			movePower.x = Random.Range(300.0f,900.0f);
			if(Random.Range(0,100) < 50)
			{
				movePower.x *= -1.0f;
			}
			GomiCreateManager gomiCreateManagerScript = GameObject.Find("GomiCreateManager").GetComponent<GomiCreateManager>();
			gomiCreateManagerScript.AddTapNum(this.transform.position);
			gomiCreateManagerScript.SubTrashCreateCount();
			GameObject.Find("SoundManager").GetComponent<SoundManager>().PlaySE(SoundManager.SE.CLEEN);
			Destroy(this.GetComponent<SetCollider>());
			Destroy(this.GetComponent<BoxCollider2D>());
			Destroy(this.GetComponent<SetCharaScale>());
		}
	}
}
