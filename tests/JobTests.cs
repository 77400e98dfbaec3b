/*
 * Rebuilds the scene with Program.Scene, plays frames with Time.Step and checks ad calls, life
 * gems, spell flight and hits, and damage text. Object.scene, the ad singleton and Time.time are
 * statics shared by every test; Scene's clear and AdOnly's resets isolate tests, while Time.time
 * keeps growing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests {
	/// <summary>
	/// The dmgtxt prefab's own mesh is not counted, since Prefab took that object out of
	/// Object.scene.
	/// </summary>
	static EasyFontTextMesh[] Texts() => Object.scene.Select(g => g.GetComponent<EasyFontTextMesh>()).Where(t => t != null).ToArray();

	static AndroidAdMobController AdOnly<T>() {
		Program.Scene();
		// Removes the two ad objects that hold no T and keeps the rest of the scene; each ad
		// object's first MonoBehaviour is its ad component.
		Object.scene.RemoveAll(g => g.GetComponent<MonoBehaviour>() is Invoke_admob or LoadInterstitialAd or ShowInterstitialAd && g.GetComponent<T>() == null);
		// The singleton outlives Scene's clear through its static field, so the state it recorded
		// is reset by hand.
		var ad = SA_Singleton<AndroidAdMobController>.instance;
		ad.unitId = ad.interstitialUnitId = null;
		ad.loaded = false;
		ad.shown = 0;
		Time.Step();
		return ad;
	}

	[Fact]
	public void AdSetup() {
		var ad = AdOnly<Invoke_admob>();
		Assert.Equal(("YOUR_ADMOB_UNIT_ID", "YOUR_ADMOB_UNIT_ID", 1), (ad.unitId, ad.interstitialUnitId, ad.shown));
	}

	[Fact]
	public void AdLoad() => Assert.True(AdOnly<LoadInterstitialAd>().loaded);

	[Fact]
	public void AdShow() => Assert.Equal(1, AdOnly<ShowInterstitialAd>().shown);

	static (map, uni, spell) Cast(int life) {
		var Map = Program.Scene();
		return (Map, Map.player2.unit[0], Program.Cast(life));
	}

	[Fact]
	public void LifeGems() {
		var Map = Program.Scene();
		Time.Step();
		// Expects 3 gems for player1 and 2 for player2, each inside its chess collider's unit box,
		// at unit scale and turned 270 on x.
		foreach (var (p, n) in new[] { (Map.player1, 3), (Map.player2, 2) }) {
			var l = p.chess.GetComponent<life>();
			var b = p.chess.GetComponent<BoxCollider>().bounds;
			Assert.Equal(n, l.unit.Count);
			foreach (var g in l.unit) {
				var q = g.transform.position;
				Assert.True(b.min.x <= q.x && q.x <= b.max.x && b.min.y <= q.y && q.y <= b.max.y && b.min.z <= q.z && q.z <= b.max.z);
				Assert.Equal(new Vector3(1, 1, 1), g.transform.localScale);
				Assert.Equal(new Vector3(270, 0, 0), g.transform.eulerAngles);
			}
		}
	}

	[Fact]
	public void SpellFlightAndEndcast() {
		// With the unit removed the spell flies unhindered: one 0.02 s frame moves it from -6 to
		// -5.72.
		var (Map, u, s) = Cast(5);
		Object.scene.Remove(u.gameObject);
		Time.Step();
		Assert.Equal(-5.72f, s.transform.position.x, 3);
		Time.Step(60);
		Assert.DoesNotContain(s.gameObject, Object.scene);
		// endcast takes the spell's 5 life from player2: 20 - 5 = 15.
		Assert.Equal(15, Map.player2.life);
	}

	[Fact]
	public void SpellHit() {
		var (Map, u, s) = Cast(5);
		Time.Step(30);
		// The expected values fit each side losing the other's life: spell 5 - 3 = 2, unit 3 - 5 =
		// -2.
		Assert.Equal((2, -2), (s.life, u.life));
		Assert.Equal("2", Texts().Single().Text);
		Assert.Contains(Map.son_hit.Concat(Map.son_atk), a => a.isPlaying);
		Assert.DoesNotContain(u.gameObject, Object.scene);
		Assert.Null(Map.player2.unit[0]);
		Assert.Equal(1, Map.player2.nunit);
	}

	[Fact]
	public void WeakerSpellDiesUnitKeepsSlotAndTxtOffShowsNoNumber() {
		var (Map, u, s) = Cast(2);
		GameManager.me.txt = false;
		Time.Step(30);
		Assert.DoesNotContain(s.gameObject, Object.scene);
		Assert.Equal(1, u.life);
		Assert.Same(u, Map.player2.unit[0]);
		Assert.Empty(Texts());
	}

	[Fact]
	public void SpellLeavesOwnPlayersUnitsAlone() {
		var (_, u, s) = Cast(5);
		u.player = -1;
		Time.Step(30);
		Assert.Equal((5, 3), (s.life, u.life));
	}

	[Fact]
	public void DamageText() {
		var t = ((GameObject)Object.Instantiate(Program.Scene().dmgtxt, new Vector3(1, 4, 2), Quaternion.identity)).GetComponent<text>();
		var m = t.gameObject.GetComponent<EasyFontTextMesh>();
		Time.Step(16);
		Assert.Equal((t.color[0], t.color[1]), (m.FontColorBottom, m.FontColorTop));
		Assert.InRange(t.transform.localScale.x, 1.35f, 1.4f);
		Time.Step(36);
		Assert.Equal(new Vector3(1, 4, 1.5f), t.transform.position);
		Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), t.transform.localScale);
		Time.Step(30);
		Assert.DoesNotContain(t.gameObject, Object.scene);
	}
}
