// Tests of the scene "Igra": one for each part of the flight, then the rules they rest on.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class IgraTests {
	/// <summary>
	/// Each access looks the component up again, so after a restart T gives the new Trk (Pavza
	/// checks this).
	/// </summary>
	static Trk T { get { return Pomoc.K<Trk>(); } }
	static PowerUpSpawn Pu { get { return Pomoc.K<PowerUpSpawn>(); } }
	static GameObject Met { get { return Pomoc.K<MeteoritSpawn>().meteorit1; } }
	static GameObject Dia { get { return Pomoc.K<DiamantSpawn>().diamant; } }
	static float Raz { get { return Pomoc.K<Belezenje>().Razdalja; } }
	static GameObject N(GameObject prefab, float x, float y) { return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity); }
	static Transform Tr(string n) { return Pomoc.O(n).transform; }
	static Transform[] Ploscice(int l) { return Engine.Objects.Where(o => o.name == "Zvezde" + l + "Let(Clone)").Select(o => o.transform).ToArray(); }
	static Vector3 S(string n) { return Tr(n).localScale; }
	static Light L(string n) { return Pomoc.O(n).GetComponent<Light>(); }
	static string Tx(string n) { return Pomoc.O(n).GetComponent<GUIText>().text; }
	static bool Ima(string n) { return Engine.Objects.Any(o => o.name == n); }
	static bool On(string n) { return Pomoc.O(n).activeInHierarchy; }
	static void Eq(float a, float b, float d = 0.01f) { Assert.InRange(b, a - d, a + d); }
	static void Eq(Vector3 a, Vector3 b) { Eq(a.x, b.x); Eq(a.y, b.y); Eq(a.z, b.z); }
	/// <summary>
	/// Collects Console output, which the Chartboost calls write to. The finally puts the old
	/// writer back even if the action throws.
	/// </summary>
	static string Izpis(Action a) {
		var w = new System.IO.StringWriter();
		var o = Console.Out;
		Console.SetOut(w);
		try { a(); } finally { Console.SetOut(o); }
		return w.ToString();
	}
	// meteors that appear during s seconds
	static int Novi(float s) {
		var v = new HashSet<GameObject>(Engine.Objects);
		int n = 0;
		// Frames count as 0.02 s each, so Novi(4) runs 200 frames. HashSet.Add is true only for a
		// meteor not seen before, so each is counted once.
		for (int i = (int)(s / 0.02f); i > 0; i--) {
			Engine.Frame();
			n += Engine.Objects.Count(o => o.tag == "Meteorit" && v.Add(o));
		}
		return n;
	}

	// Tilt and touch steer, vertical flight, the chosen model shows and turns, the touch hints fade
	[Fact]
	public void Letenje() {
		Pomoc.Let("Izbira", 4, "Vertikala", 0);
		var r = Tr("Raketa");
		Engine.Tilt(0.05f, 0);
		Engine.Run(1);
		Assert.InRange(r.position.x, 0.5f, 0.8f);
		Assert.True(r.position.y > 1);
		Assert.True(On("Raketa4") && !On("Raketa1"));
		Assert.NotEqual(1, Tr("Propeler").localRotation.w, 3);
		Assert.False(On("TouchNamig"));
		Pomoc.Let("Gumbi", 1);
		r = Tr("Raketa");
		Engine.Tilt(-0.5f, 0);
		Engine.Touch(400, 240);
		Engine.Run(0.2f);
		Assert.InRange(r.position.x, 0.8f, 1);
		Assert.Equal(0, r.position.y);
		Assert.NotEqual(1, Tr("SpodnjaKrilca").localRotation.w, 3);
		Engine.Release();
		Engine.Run(3);
		Assert.True(On("TouchNamig"));
		Engine.Run(2);
		Assert.False(On("TouchNamig"));
	}

	// Distance 8/s shown by RazdaljaNapis, 160/s in the start boost to 1500, none in the tutorial
	[Fact]
	public void Razdalja() {
		Pomoc.Let();
		Engine.Run(2);
		// 8 per second for 2 s.
		Eq(16, Raz, 0.1f);
		Assert.Equal(((int)Raz).ToString(), Tx("RazdaljaNapis"));
		Assert.True(On("KmNapis"));
		Pomoc.Let("Tutorial", 0);
		Engine.Run(2);
		Assert.Equal(0, Raz);
		Pomoc.Let("Boost", 1, "IzbiraBoost", 1);
		Engine.Run(2);
		// 160 per second for 2 s. After 8 s more, the boost has stopped at 1500 plus the last
		// frame.
		Eq(320, Raz, 1);
		Engine.Run(8);
		Assert.InRange(Raz, 1500, 1510);
		Assert.Equal(new[] { 0, 0, 3 }, new[] { Pomoc.P("Boost"), Pomoc.P("IzbiraBoost"), Pomoc.P("Goal8") });
	}

	// Meteors come more often and faster with distance; a hit costs armour by size, shrinks the health bar, lights red
	[Fact]
	public void Meteoriti() {
		Pomoc.Let();
		var t = T;
		Engine.Run(0.5f);
		var m = N(Met, 0, 0);
		Engine.Frame();
		Assert.Equal((int)(m.transform.localScale.x * 100f), t.skoda);
		Assert.True(t.skoda > 0 && t.meteorit == 1);
		Assert.True(S("ZdravjeSredina").y < 1);
		Assert.True(L("ZdravjeLuc").enabled);
		Assert.Equal(Color.red, L("ZdravjeLuc").color);
		var a = N(Met, 1.5f, 5).GetComponent<Rigidbody>();
		Engine.Run(0.5f);
		float va = a.velocity.y;
		Engine.Run(3);
		int n = Novi(4);
		Pomoc.Let("IzbiraBoost", 1);
		Engine.Run(9.5f);
		// Past 1500 m, more than twice as many meteors appear in the same 4 s.
		Assert.True(Novi(4) > 2 * n);
		// beyond 1500 m a meteor entering Ekran gets a push that stays in its speed
		var b = N(Met, -1.5f, 5).GetComponent<Rigidbody>();
		Engine.Run(0.5f);
		Assert.True(b.velocity.y < 2 * va);
	}

	// Diamonds of worth 1, 2, 3 counted and shown (DiamantNapis, bar), a miss noted, a close miss pays 2 with a caption
	[Fact]
	public void Diamanti() {
		Pomoc.Let();
		var t = T;
		var d = Pomoc.K<DiamantSpawn>();
		Engine.Run(0.5f);
		N(d.diamant, 0, 2.5f);
		N(d.diamant2, 0, 2.5f);
		N(d.diamant3, 0, 2.5f);
		Engine.Run(1);
		// Worths 1 + 2 + 3.
		Assert.Equal(6, t.diamant);
		Assert.Equal("6", Tx("DiamantNapis"));
		// The diamond base bar fills by tenths: 6 diamonds give 0.6.
		Eq(0.6f, S("DiamantDno").y);
		Assert.False(t.zgresenDiamant);
		N(d.diamant, 2, 0);
		Engine.Run(1);
		Assert.True(t.zgresenDiamant);
		N(Met, 0.8f, -0.3f);
		Engine.Run(1.5f);
		// A close miss adds 2: 6 + 2.
		Assert.Equal(8, t.diamant);
		Assert.True(Ima("NapisCloseMiss(Clone)"));
	}

	// Magnet pulls a diamond, multiplier doubles it, guns shoot a meteor for 2 with a caption, boost 32/s with the shield, repair takes 200 with the green light
	[Fact]
	public void PowerUpi() {
		Pomoc.Let();
		var t = T;
		Engine.Run(0.5f);
		N(Pu.magnet, 0, 0.5f);
		Engine.Run(0.1f);
		Assert.True(L("Glow").enabled);
		N(Dia, 1.2f, 2.5f);
		Engine.Run(1.5f);
		Assert.Equal(1, t.diamant);
		N(Pu.multiplier, 0, 0.5f);
		N(Dia, 0, 2.5f);
		Engine.Run(1.5f);
		// One diamond doubled to 2 under the multiplier: 1 + 2.
		Assert.Equal(3, t.diamant);
		Assert.True(Pomoc.K<DiamantSpawn>().multiplier);
		N(Pu.guns, 0, 1);
		Engine.Run(0.5f);
		// a shot fired on the last frame of a touch heads to the touch (0.75, 3.6)
		Tr("Raketa").position = new Vector3(0.3f, 0, 0);
		Engine.Touch(360, 640);
		Engine.Frame();
		Engine.Release();
		var s = Pomoc.O("Izstrelek(Clone)").transform;
		Vector3 p = s.position;
		Engine.Run(0.2f);
		Assert.True(s.position.x > p.x && s.position.y > p.y);
		Engine.Run(0.3f);
		Tr("Raketa").position = Vector3.zero;
		N(Met, 0, 0.85f);
		Engine.Touch(240, 640);
		Engine.Run(0.1f);
		Engine.Release();
		Assert.Equal(1, t.razstreljeniMeteoriti);
		// 3 + 2 for the shot meteor.
		Assert.Equal(5, t.diamant);
		Assert.True(Ima("NapisBoom(Clone)"));
		var m = N(Met, 1.5f, 9).GetComponent<Rigidbody>();
		Engine.Run(0.1f);
		float v = m.velocity.y;
		Engine.Run(0.5f);
		v = m.velocity.y - v;
		N(Pu.boost, 0, 0.5f);
		Engine.Run(0.5f);
		float r = Raz, w = m.velocity.y;
		Engine.Run(0.5f);
		// meteors fall faster in a boost
		Assert.True(m.velocity.y - w < 3 * v);
		Engine.Run(0.5f);
		// r was read two 0.5 s runs ago, so 32 is one second of boost.
		Eq(32, Raz - r, 0.1f);
		Eq(Vector3.one, S("Scit"));
		t.skoda = 250;
		N(Pu.popravilo, 0, 0.5f);
		Engine.Run(0.1f);
		// A repair takes 200: 250 - 200.
		Assert.Equal(50, t.skoda);
		Assert.Equal(Color.green, L("ZdravjeLuc").color);
		// a power-up taken while the glow fades out lights it again, and its end turns the glow off
		Glow g = Pomoc.K<Glow>();
		g.izklop();
		Engine.Run(0.1f);
		g.vklop(2);
		Engine.Run(0.5f);
		Assert.True(L("Glow").intensity > 1);
		g.izklop();
		Engine.Run(0.6f);
		Assert.False(L("Glow").enabled);
	}

	// At 100 diamonds the shield button slides in with its tutorial; touching it turns on the shield: no damage, glow on contact, fades after 7 s
	[Fact]
	public void Scit() {
		Pomoc.Let("ScitTutorial", 0);
		var t = T;
		Engine.Run(0.2f);
		t.tempDiamant = 100;
		Engine.Run(1);
		Eq(-0.7f, Tr("ScitGumb").position.x);
		Assert.Equal(0, Time.timeScale);
		Assert.True(On("ScitTutorial"));
		Pomoc.Tap(0.1f, 0.1f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(On("ScitTutorial"));
		Assert.True(t.scitAktiven);
		// The shield spends the 100 diamonds.
		Assert.Equal(new[] { 0, 1, 1 }, new[] { t.tempDiamant, t.steviloVklopovScita, Pomoc.P("ScitTutorial") });
		N(Met, 0, 0);
		Engine.Run(0.06f);
		Assert.True(L("Scit").enabled && L("Scit").intensity > 0);
		Assert.Equal(0, t.skoda);
		// 9 s outlasts the 7 s shield.
		Engine.Run(9);
		Assert.False(On("ScitGumb"));
		Assert.False(t.scitAktiven);
		Eq(Vector3.zero, S("Scit"));
		Assert.False(Pomoc.O("Scit").GetComponent<SphereCollider>().enabled);
	}

	// The pause button, Escape and the app going to the background open the pause menu; continue, restart, exit
	[Fact]
	public void Pavza() {
		Pomoc.Let();
		Engine.Run(0.5f);
		var m = Tr("MeniPauze");
		Pomoc.Tap(0.82f, 0.1f);
		Engine.Run(0.5f);
		Eq(0, m.localPosition.z);
		Pomoc.Tap(0.85f, 0.36f);
		Engine.Run(0.5f);
		Eq(-0.85f, m.localPosition.z);
		Engine.Key(KeyCode.Escape);
		Engine.Run(0.5f);
		Eq(0, m.localPosition.z);
		Engine.Key(KeyCode.Escape);
		Engine.Run(0.5f);
		Eq(-0.85f, m.localPosition.z);
		Engine.Pause(true);
		Engine.Run(0.5f);
		Eq(0, m.localPosition.z);
		// the app going to the background while the menu closes opens it again
		Pomoc.Tap(0.85f, 0.36f);
		Engine.Pause(true);
		Engine.Run(0.5f);
		Eq(0, m.localPosition.z);
		var t = T;
		Pomoc.Tap(0.85f, 0.25f);
		Assert.NotSame(t, T);
		Assert.Equal(1, Time.timeScale);
		Engine.Key(KeyCode.Escape);
		Engine.Run(0.5f);
		Pomoc.Tap(0.85f, 0.15f);
		Engine.Run(0.5f);
		Assert.Equal("Meni", Application.loadedLevelName);
	}

	// The end saves the records, shows the explosion and the end panel; restart reloads "Igra", exit shows the interstitial and loads "Meni"
	[Fact]
	public void Konec() {
		Pomoc.Let("NajdaljsiLet", 5, "SteviloIger", 2);
		var t = T;
		Engine.Run(2.5f);
		t.velikost(2.9f);
		N(Met, 0, 0);
		Engine.Run(1);
		int r = (int)Raz;
		Assert.False(On("Raketa"));
		Assert.True(On("KoncnaEksplozija"));
		// NajdaljsiLet was 5, so this flight is the record; SteviloIger goes from 2 to 3.
		Assert.Equal(new[] { r, 3, r, 1, 3, 2 }, new[] { "NajdaljsiLet", "SteviloIger", "SkupnaRazdalja", "ZadetiMeteoriti", "Goal6", "CasIgranja" }.Select(Pomoc.P));
		var k = Tr("KonecIgre");
		Eq(0.38f, k.position.x);
		// Children 0, 3 and 5 are Naslov, Najboljsi and TaLet, in the order the scene adds them.
		Assert.Equal(new[] { "High Score!", r + "", r + "" }, new[] { 0, 3, 5 }.Select(i => k.GetChild(i).GetComponent<TextMesh>().text));
		Pomoc.Tap(0.4f, 0.33f);
		Assert.True(On("Raketa") && !On("KonecIgre"));
		T.velikost(3);
		Engine.Run(1);
		string s = Izpis(() => { Pomoc.Tap(0.6f, 0.33f); Engine.Run(0.5f); });
		Assert.Contains("Chartboost: showInterstitial", s);
		Assert.Equal("Meni", Application.loadedLevelName);
	}

	// The first flight shows three captions with their hints over 26 s, holds back meteors, power-ups and distance, marks the tutorial done, then the poster swings in
	[Fact]
	public void Tutorial() {
		Pomoc.Let("Tutorial", 0);
		var z = Tr("MeteorsIncoming");
		string[] n = { "NamigTilt", "NamigDiamanti", "NamigMeteoriti" }, h = { "Telefon", "Diamant", "Meteorit" };
		for (int i = 0; i < 3; i++) {
			// The hints come at 2, 10 and 18 s; 9 s more passes the 26 s tutorial.
			Engine.Run(i == 0 ? 2 : 8);
			Assert.Equal(new[] { i == 0, i == 1, i == 2 }, n.Select(On));
			Assert.NotEqual(1, Tr(h[i]).localRotation.w, 3);
		}
		Engine.Run(9);
		Assert.False(On("Tutorial"));
		Assert.Equal(1, Pomoc.P("Tutorial"));
		Assert.Equal(0, Raz);
		Eq(-3.95f, z.position.z);
		Assert.DoesNotContain(Engine.Objects, o => o.tag == "Meteorit");
		Engine.Run(2);
		Assert.True(z.position.z > -3);
		Assert.True(Raz > 0);
		Engine.Run(3);
		Assert.False(On("MeteorsIncoming"));
		Assert.Contains(Engine.Objects, o => o.tag == "Meteorit");
		Assert.DoesNotContain(Engine.Objects, o => "Magnet Multiplier Guns Boost Popravilo".Split(' ').Contains(o.name.Replace("(Clone)", "")));
	}

	// Star layers scroll 1 and 2 per s, 4 times that in boost, and follow the rocket sideways; the HUD aligns to 480 x 800
	[Fact]
	public void Zvezde() {
		Pomoc.Let();
		Engine.Tilt(0.05f, 0);
		Engine.Run(1);
		// both tiles of each layer
		Transform[][] z = { Ploscice(1), Ploscice(2) };
		Transform r = Tr("Raketa");
		// k is 1, then 4 after the boost taken at the end of the first pass.
		for (int k = 1; k <= 4; k += 3) {
			float[][] y = z.Select(l => l.Select(t => t.position.y).ToArray()).ToArray();
			Engine.Run(1);
			for (int l = 0; l < 2; l++)
				for (int i = 0; i < 2; i++) {
					// Layer 1 falls k per second and layer 2 twice that. x follows the rocket at
					// -1/7 and -1/5.
					Eq(-k * (l + 1), z[l][i].position.y - y[l][i], 0.05f);
					Eq(-r.position.x / (l == 0 ? 7 : 5), z[l][i].position.x);
				}
			N(Pu.boost, r.position.x, 0.3f);
			Engine.Run(0.1f);
		}
		var x = new Dictionary<string, float> { { "ZdravjeOkvir", -0.74f }, { "LeviZaslon", -0.52f }, { "DesniZaslon", 0.61f }, { "DiamantOkvir", 0.71f }, { "Pauza", 0.686f } };
		foreach (var e in x) Eq(e.Value, Tr(e.Key).position.x, 0.001f);
	}

	// ChartboostGame caches and initialises at load, passes the back key and pause on, lets go when the level is left
	[Fact]
	public void Oglasi() {
		string s = Izpis(() => {
			Pomoc.Let();
			Engine.Key(KeyCode.Escape);
			Engine.Run(0.5f);
			Engine.Pause(true);
			Pomoc.Tap(0.85f, 0.25f);
		});
		string[] v = { "cacheInterstitial", "init", "onBackPressed", "pause True", "destroy", "cacheInterstitial", "init" };
		int i = 0;
		// Each search starts after the last hit, so the lines must come in this order.
		foreach (string l in v) Assert.True((i = s.IndexOf("Chartboost: " + l, i) + 1) > 0, l);
	}

	// Rule (Trk.velikost): no damage while the shield or the boost shield is on, damage again once both are over
	[Fact]
	public void ScitBrezSkode() {
		Pomoc.Let();
		var t = T;
		Engine.Run(0.2f);
		t.vklopScita();
		t.velikost(0.5f);
		Assert.Equal(0, t.skoda);
		Engine.Run(7.1f);
		int s = t.skoda;
		t.velikost(0.5f);
		Assert.Equal(s + 50, t.skoda);
		N(Pu.boost, 0, 0.3f);
		// 4.2 s ends the boost, but the boost shield still holds; 0.4 s later hits count again.
		Engine.Run(4.2f);
		s = t.skoda;
		t.velikost(0.5f);
		Assert.False(t.boostAktiven);
		Assert.Equal(s, t.skoda);
		Engine.Run(0.4f);
		s = t.skoda;
		t.velikost(0.5f);
		Assert.Equal(s + 50, t.skoda);
	}

	// Rule: a repair does not take the damage below 0 (full health bar again)
	[Fact]
	public void PopraviloDoNic() {
		Pomoc.Let();
		var t = T;
		Engine.Run(0.2f);
		t.velikost(0.5f);
		N(Pu.popravilo, 0, 0.3f);
		Engine.Run(0.1f);
		Assert.Equal(0, t.skoda);
		Eq(Vector3.one, S("ZdravjeSredina"));
	}

	// Rule: health bar parts at 21, 20, 10 and 0 % health; diamond bar parts about 10, 90 and 100 diamonds
	[Fact]
	public void Prikazi() {
		Pomoc.Let();
		var t = T;
		Engine.Run(0.2f);
		float dno = Tr("ZdravjeDno").position.y, sr = Tr("ZdravjeSredina").position.y;
		// Damage 237 (2.375 * 100 truncated) out of 300 leaves 21 % health. The 3, 30 and 30 that
		// follow reach 20, 10 and 0 %.
		t.velikost(2.375f);
		Assert.Equal(237, t.skoda);
		Eq(0.0125f, S("ZdravjeSredina").y, 0.0001f);
		Eq(sr + 0.00525f, Tr("ZdravjeVrh").position.y, 0.0001f);
		t.velikost(0.03f);
		Eq(Vector3.zero, S("ZdravjeSredina"));
		Eq(Vector3.one, S("ZdravjeVrh"));
		Eq(dno + 0.05f, Tr("ZdravjeVrh").position.y, 0.0001f);
		t.velikost(0.3f);
		Eq(new Vector3(0.7071f, 0.5f, 0.7071f), S("ZdravjeDno"));
		Eq(S("ZdravjeDno"), S("ZdravjeVrh"));
		t.velikost(0.3f);
		foreach (string n in new[] { "ZdravjeDno", "ZdravjeSredina", "ZdravjeVrh" }) Eq(Vector3.zero, S(n));
		// diamonds: dno y, sredina x and y, vrh x and y
		var d = new (int, float[])[] {
			(5, new[] { 0.5f, 0, 0, 0, 0 }), (0, new[] { 0, 0, 0, 0, 0f }), (10, new[] { 1, 0, 0, 0, 0f }), (11, new[] { 1, 1, 0.0125f, 0, 0 }), (89, new[] { 1, 1, 0.9875f, 0, 0 }),
			(90, new[] { 1, 1, 1, 1, 0f }), (95, new[] { 1, 1, 1, 1, 0.5f }), (150, new[] { 1, 1, 1, 1, 1f }), (100, new[] { 1, 1, 1, 1, 1f }) };
		// 10 fills the base, and 11-89 fill the middle in eightieths (11 gives 1/80 = 0.0125).
		// 90-100 fill the top by tenths, and 150 stays full.
		foreach (var (k, v) in d) {
			t.tempDiamant = k;
			t.diamantPrikaz();
			Assert.Equal(v, new[] { S("DiamantDno").y, S("DiamantSredina").x, S("DiamantSredina").y, S("DiamantVrh").x, S("DiamantVrh").y }, (x, y) => Math.Abs(x - y) < 0.0001f);
		}
	}

	// Rule: pausing sets timeScale 0 and freezes Time.time and the flight; continuing restores them
	[Fact]
	public void PavzaUstavi() {
		Pomoc.Let();
		Engine.Run(1);
		Pomoc.Tap(0.82f, 0.1f);
		float c = Time.time, r = Raz;
		Engine.Run(1);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(c, Time.time);
		Assert.Equal(r, Raz);
		Pomoc.Tap(0.85f, 0.36f);
		c = Time.time;
		r = Raz;
		Engine.Run(1);
		Assert.Equal(1, Time.timeScale);
		// One second at 8 per second.
		Eq(c + 1, Time.time);
		Eq(r + 8, Raz, 0.1f);
	}
}
