/*
 * Stores the last instance to run Awake in a static, plus a txt flag.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static GameManager me;
	public bool txt;

	void Awake () {
		me=this;
	}
}
