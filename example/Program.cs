// The start: builds the scene as the Unity editor would, casts two spells, prints what happened.
using UnityEngine;

public static class Program {
	/// <summary>
	/// Clears the shared Object.scene first, so each call from Main or a test starts from an empty
	/// scene before the map, players and prefabs are wired.
	/// </summary>
	public static map Scene() {
		Object.scene.Clear();
		var cam = new GameObject();
		Camera.main = cam.AddComponent<Camera>();
		cam.AddComponent<GameManager>().txt = true;
		var Map = cam.AddComponent<map>();
		Map.son_hit = new[] { cam.AddComponent<AudioSource>() };
		Map.son_atk = new[] { cam.AddComponent<AudioSource>() };
		// Prefab objects are taken out of Object.scene, so Time.Step never updates them, and
		// components added later skip Awake, which Add calls only for objects in the scene.
		Map.dmgtxt = Prefab();
		Map.dmgtxt.AddComponent<EasyFontTextMesh>();
		var t = Map.dmgtxt.AddComponent<text>();
		t.type = 1;
		t.color = new[] { new Color(1, 0, 0), new Color(1, 1, 0) };
		// player1 stands at x = -6 (iam -1 times 6) with 30 life, and player2 stands at x = 6 with
		// 20.
		Map.player1 = Player(-1, 30);
		Map.player2 = Player(1, 20);
		Map.whoplay = -1;
		// The enemy fills player2's only unit slot at x = 2, between the two chess bodies.
		var enemy = Map.player2.unit[0] = Body(2).AddComponent<uni>();
		enemy.player = 1;
		enemy.life = 3;
		new GameObject().AddComponent<Invoke_admob>();
		new GameObject().AddComponent<LoadInterstitialAd>();
		new GameObject().AddComponent<ShowInterstitialAd>();
		return Map;
	}

	static map.player Player(int iam, float hp) {
		var chess = Body(iam * 6);
		chess.AddComponent<life>().gem = new[] { Prefab() };
		return new map.player { chess = chess, iam = iam, life = hp, unit = new uni[1] };
	}

	static GameObject Body(float x) {
		var g = new GameObject();
		g.transform.position = new Vector3(x, 0, 0);
		g.AddComponent<BoxCollider>();
		return g;
	}

	static GameObject Prefab() {
		var g = new GameObject();
		Object.scene.Remove(g);
		return g;
	}

	public static spell Cast(int life) {
		// Spells start at x = -6, on player1's chess body.
		var s = Body(-6).AddComponent<spell>();
		s.life = life;
		s.player = -1;
		s.mov = -1;
		return s;
	}

	static void Main() {
		var Map = Scene();
		Time.Step();
		Debug.Log($"gems {Map.player1.chess.GetComponent<life>().unit.Count} and {Map.player2.chess.GetComponent<life>().unit.Count}");
		foreach (var hp in new[] { 5, 4 }) {
			Cast(hp);
			Time.Step(60);
			Debug.Log($"spell {hp}: enemy units lost {Map.player2.nunit}, player2 life {Map.player2.life}");
		}
	}
}
