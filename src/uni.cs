/*
 * A unit's owning side and its remaining life, both plain ints.
 */
using UnityEngine;

public class uni : MonoBehaviour {

	public int player;
	public int life;
}
