/*
 * Carries a star's number, as a public field that GetIndex also returns.
 */
using UnityEngine;

public class Star : MonoBehaviour
{
	public int index;

	public int GetIndex()
	{
		return index;
	}
}
