/*
 * Holds both players, the damage-text prefab and the sound arrays; endcast takes a life amount
 * from whonotplay's result, e.g. with whoplay -1 it takes 20 down to 15 for endcast(5).
 */
using UnityEngine;

public class map : MonoBehaviour {

	public player player1;
	public player player2;
	public GameObject dmgtxt;
	public AudioSource[] son_hit;
	public AudioSource[] son_atk;
	public int whoplay;

	public player whonotplay(int iam) {
		return player1.iam!=iam ? player1 : player2;
	}

	public void endcast(int life) {
		whonotplay(whoplay).life-=life;
	}

	[System.Serializable]
	public class player {
		public GameObject chess;
		public int iam;
		public float life;
		public uni[] unit;
		public int nunit;
	}
}
