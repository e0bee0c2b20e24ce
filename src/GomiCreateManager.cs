using UnityEngine;

/// <summary>
/// Puts trash out every createTime seconds while fewer than maxTrash are out, and counts the
/// cleaned ones in the save.
/// </summary>
public class GomiCreateManager : MonoBehaviour
{
	public GameObject trashObj;
	public Sprite[] gomiSprite;
	public int maxTrash = 5;
	public float createTime = 3.0f;
	public Vector2 areaMin;
	public Vector2 areaMax;
	private int trashCreateCount;
	private float time;

	// Update is called once per frame
	void Update ()
	{
		if(trashCreateCount >= maxTrash)
		{
			return;
		}
		time += Time.deltaTime;
		if(time < createTime)
		{
			return;
		}
		time = 0.0f;
		Vector3 pos = new Vector3(Random.Range(areaMin.x,areaMax.x),Random.Range(areaMin.y,areaMax.y),0.0f);
		GameObject trash = (GameObject)Instantiate(trashObj,pos,Quaternion.identity);
		trash.transform.SetParent(GameObject.Find("SetColliderGrp").transform);
		trash.GetComponent<Trash>().SetSprite(Random.Range(0,gomiSprite.Length));
		trashCreateCount++;
	}

	public Sprite GetGomiSprite(int index)
	{
		return gomiSprite[index];
	}

	public void SubTrashCreateCount()
	{
		trashCreateCount--;
	}

	public void AddTapNum(Vector3 position)
	{
		PlayerPrefs.SetInt("TapNum",PlayerPrefs.GetInt("TapNum") + 1);
	}
}
