// Tests of the scene "Meni" and the rules it rests on, built by Sceni and driven by taps.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Pomoc;

public class MeniTests {
	// "Meni" from cleared prefs plus the given ones, after its first frame.
	static void Odpri(params object[] prefs) { Nalozi("Meni", prefs); Engine.Frame(); }
	// The menu button of board n (0 store, 1 goals, 2 settings, 3 statistics).
	static void Tabla(int n) { Tap(n / 4f + 0.125f, 0.1f); }
	// Store product n (1-7 rockets, 8 boost), then time for a popup to turn in.
	static void Izdelek(int n) { Tap(((n - 1) % 4 + 0.5f) / 4, n < 5 ? 0.8f : 0.6f); Engine.Run(0.5f); }
	// A popup button, then time for it to turn away.
	static void Gumb(float x) { Tap(x, 0.5f); Engine.Run(0.5f); }
	static string Table() { return Ch(null, 0, 1, 2, 3); }
	// Children of object p by index, 1 = active (p null: the four boards).
	static string Ch(string p, params int[] i) {
		string[] t = { "Trgovina", "Goals", "Settings", "Statistika" };
		// One digit per index, in the given order.
		return string.Concat(i.Select(k => (p == null ? O(t[k]) : O(p).transform.GetChild(k).gameObject).activeSelf ? 1 : 0));
	}
	static string Tx(params string[] names) { return string.Join(" ", names.Select(n => O(n).GetComponent<TextMesh>().text)); }
	static string Pr(params string[] keys) { return string.Join(" ", keys.Select(P)); }
	static bool On(string name) { return O(name).activeSelf; }
	static readonly int[] Vsi = Enumerable.Range(0, 16).ToArray();

	// Prvic sets Izbira 1, Vertikala 1, Obcutljivost 20 on the first launch, and never again.
	[Fact] public void PrvicNastaviPrivzeteEnkrat() {
		Odpri();
		Assert.Equal("1 1 1 20", Pr("Prvic", "Izbira", "Vertikala", "Obcutljivost"));
		Assert.Equal("1", Ch("Trgovina", 15));
		Assert.Equal("Off", Tx("VertikalaOznaka"));
		// Prvic is already 1, so Izbira stays 3 and the other defaults stay unset at 0.
		Odpri("Prvic", 1, "Izbira", 3);
		Assert.Equal("3 0 0", Pr("Izbira", "Vertikala", "Obcutljivost"));
		Assert.Equal("01", Ch("Trgovina", 15, 17));
	}

	// The buttons show one board at a time; Play pulls the lever, lights both alarms, then loads "Igra".
	[Fact] public void MeniTableInPlay() {
		Odpri();
		Assert.Equal("1000", Table());
		foreach (int n in new[] { 1, 2, 3, 0 }) {
			Tabla(n);
			// For example, n = 2 gives "0010".
			Assert.Equal(new string('0', n) + "1" + new string('0', 3 - n), Table());
		}
		Tap(0.5f, 0.35f);
		Engine.Run(0.7f);
		// The lever and alarms are checked before "Igra" loads, which happens between 0.7 and 1.0
		// s after the tap.
		Assert.True(O("Rocica").transform.rotation.x >= 0.05f);
		foreach (string l in new[] { "LucAlarm1", "LucAlarm2" })
			Assert.True(O(l).GetComponent<Light>().enabled && O(l).GetComponent<Light>().intensity > 0.5f);
		Assert.Equal("Meni", Application.loadedLevelName);
		Engine.Run(0.3f);
		Assert.Equal("Igra", Application.loadedLevelName);
	}

	// A rocket bought through StoreUprasanje (price taken, unlocked, selected); owned rockets are selected; DiamantiMeni shows the diamonds.
	[Fact] public void TrgovinaKupiInIzbere() {
		Odpri("SteviloDiamantov", 3000);
		Assert.Equal("3000", Tx("DiamantiMeni"));
		Assert.Equal("0110", Ch("Trgovina", 5, 6, 15, 17));
		Izdelek(3);
		Assert.True(On("StoreUprasanje"));
		Gumb(0.42f);
		Assert.False(On("StoreUprasanje"));
		// Rocket 3 costs 3000 here, the whole balance.
		Assert.Equal("0 1 3", Pr("SteviloDiamantov", "Raketa3", "Izbira"));
		Assert.Equal("0", Tx("DiamantiMeni"));
		Assert.Equal("1001", Ch("Trgovina", 5, 6, 15, 17));
		Izdelek(1);
		// An owned rocket is selected directly, with no popup.
		Assert.Equal("1 10", P("Izbira") + " " + Ch("Trgovina", 15, 17));
		Izdelek(3);
		Assert.Equal("3 01", P("Izbira") + " " + Ch("Trgovina", 15, 17));
		Assert.False(On("StoreUprasanje"));
	}

	// Goals pays every reached goal on load (before DiamantiMeni shows the sum), shows its marks, pages by touch; zapriGoals when left.
	[Fact] public void GoalsNaloziInListaj() {
		Odpri("Tutorial", 1, "NajdaljsiLet", 2000, "NajvecDiamantov", 500, "SkupnaRazdalja", 100000, "VsiDiamanti", 20000,
			"Raketa2", 1, "Raketa3", 1, "Raketa4", 1, "Raketa5", 1, "Raketa6", 1, "Raketa7", 1, "CasIgranja", 3600,
			"RazstreljeniMeteoriti", 1000, "ZadetiMeteoriti", 1000, "SteviloIger", 250);
		Assert.Equal("49600 49600", P("SteviloDiamantov") + " " + Tx("DiamantiMeni"));
		Assert.Equal("2222211121212212", string.Concat(Enumerable.Range(1, 16).Select(n => P("Goal" + n))));
		Assert.Equal("1111100010101101", Ch("Goals", Vsi));
		Transform g = O("Goals").transform;
		// the right arrow turns the board to page 2, the back arrow to page 1
		void Listaj() {
			Tap(0.9f, 0.65f);
			Engine.Run(1);
			// 284 degrees is page 2.
			Assert.Equal(284, g.eulerAngles.y, 0.1);
			Tap(0.1f, 0.65f);
			Engine.Run(1);
			Assert.Equal(0, g.eulerAngles.y, 0.1);
		}
		Tabla(1);
		Listaj();
		// Leaving the board on page 2 lets the switch to board 0 show that zapriGoals resets it.
		Tap(0.9f, 0.65f);
		Engine.Run(1);
		Tabla(0);
		Tabla(1);
		// zapriGoals put the board back on page 1, and both arrows work from there
		Assert.Equal(0, g.eulerAngles.y, 0.1);
		Listaj();
	}

	// Settings toggles sound, vertical flight, tutorial and controls, each label with its pref.
	[Fact] public void SettingsPreklopi() {
		Odpri();
		Tabla(2);
		string[] oznake = { "ZvokOznaka", "VertikalaOznaka", "TutorialOznaka", "Kontrole" }, kljuci = { "Zvok", "Vertikala", "Tutorial", "Gumbi" };
		Assert.Equal("On Off On Tilt", Tx(oznake));
		// Zvok 1 reads Off, Tutorial 1 reads Off, Gumbi 1 reads Touch.
		foreach (string s in new[] { "Off On Off Touch|1 0 1 1", "On Off On Tilt|0 1 0 0" }) {
			// The four rows are tapped top to bottom; two passes flip every setting back to its
			// default.
			foreach (float y in new[] { 0.87f, 0.77f, 0.68f, 0.6f }) Tap(0.5f, y);
			Assert.Equal(s, Tx(oznake) + "|" + Pr(kljuci));
		}
	}

	// The statistics board shows total distance, games played and meteors hit.
	[Fact] public void StatistikaPrikaze() {
		Odpri("SkupnaRazdalja", 12345, "SteviloIger", 7, "ZadetiMeteoriti", 42);
		Tabla(3);
		Assert.Equal("12345 7 42", Tx("SkupnaRazdalja", "SteviloIger", "ZadetiMeteoriti"));
	}

	// Menu meteors fall and at most 10 are kept, the clock hand shows the local hour, the lightning flickers.
	[Fact] public void ScenerijaMenija() {
		// Tokyo is UTC+9 all year, so its hour is never the UTC hour
		Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
		// Without clearing the cache, DateTime.Now can keep the zone read before TZ was set.
		TimeZoneInfo.ClearCachedData();
		Odpri();
		// Thirty degrees per hour, so 15:00 gives h = 450.
		int h = DateTime.Now.Hour * 30, sveti = 0;
		for (int i = 0; i < 500; i++) {
			Engine.Frame();
			if (O("Strela").GetComponent<Light>().enabled) sveti++;
		}
		// Seed 7 makes the flicker count repeat; it must fall between 10% and 40% of 500 frames.
		Assert.InRange(sveti, 50, 200);
		GameObject[] m = Engine.Objects.Where(o => o.GetComponent<GuiMeteoritLet>() != null).ToArray();
		Assert.Equal(10, m.Length);
		Assert.True(m[0].transform.position.y < 0 && m[0].GetComponent<Rigidbody>().velocity.y < 0);
		Quaternion q = O("UrniKazalec").transform.rotation, e = Quaternion.Euler(45 * Mathf.Sin(h * Mathf.Deg2Rad), 90 - h, 45 * Mathf.Cos(h * Mathf.Deg2Rad));
		// q and -q are the same rotation, so the absolute dot product is compared; a value near 1
		// means the hand matches e.
		Assert.True(Math.Abs(q.x * e.x + q.y * e.y + q.z * e.z + q.w * e.w) > 0.9999f);
	}

	// Rule: short of diamonds StoreOpozorilo shows and nothing is bought; the boost bought, then toggled (IzbiraBoost, child 22).
	[Fact] public void TrgovinaOpozoriloInBoost() {
		// 1499 is one short of the boost price (1500, per the purchase below) and of rocket 3's
		// 3000.
		Odpri("SteviloDiamantov", 1499);
		foreach (int n in new[] { 8, 3 }) {
			Izdelek(n);
			Assert.True(On("StoreOpozorilo") && !On("StoreUprasanje") && K<Meni>().odprtaTabla);
			Gumb(0.5f);
			Assert.False(On("StoreOpozorilo"));
		}
		Assert.Equal("1499 0 0 0 1", Pr("SteviloDiamantov", "Boost", "IzbiraBoost", "Raketa3", "Izbira"));
		Odpri("SteviloDiamantov", 1500);
		Assert.Equal("010", Ch("Trgovina", 0, 1, 22));
		Izdelek(8);
		// 0.42 confirms the purchase; 0.6 cancels and 0.5 closes the warning.
		Gumb(0.42f);
		Assert.Equal("0 1 1 101", Pr("SteviloDiamantov", "Boost", "IzbiraBoost") + " " + Ch("Trgovina", 0, 1, 22));
		Izdelek(8);
		Assert.Equal("0 0", P("IzbiraBoost") + " " + Ch("Trgovina", 22));
		Izdelek(8);
		Assert.Equal("1 1", P("IzbiraBoost") + " " + Ch("Trgovina", 22));
		Assert.False(On("StoreUprasanje"));
	}

	// Rule: flight goals 6, 7, 8, 10, 12, 15 marked 3 are paid and shown (then 2), other goals are not; a second load pays nothing.
	[Fact] public void GoalsPlacaEnkrat() {
		// Goal9 is also marked 3 but is not a flight goal, so it stays 3 and gets no mark.
		Odpri("Goal6", 3, "Goal7", 3, "Goal8", 3, "Goal9", 3, "Goal10", 3, "Goal12", 3, "Goal15", 3);
		for (int i = 0; i < 2; i++) {
			Assert.Equal("19000 19000", P("SteviloDiamantov") + " " + Tx("DiamantiMeni"));
			Assert.Equal("0000022232020020", string.Concat(Enumerable.Range(1, 16).Select(n => P("Goal" + n))));
			Assert.Equal("0000011101010010", Ch("Goals", Vsi));
			// Reloading without Nalozi keeps the prefs, so the second pass proves nothing is paid
			// twice.
			Engine.LoadLevel("Meni");
			Engine.Frame();
		}
	}

	// Rule: the slider gives 10-20 left of w/1.56 and 20-39 right of it; ObcutljivostStevilo shows it, SliderMeteorit moves.
	[Fact] public void SettingsDrsnik() {
		Odpri();
		Tabla(2);
		Transform m = O("SliderMeteorit").transform;
		Assert.Equal("20", Tx("ObcutljivostStevilo"));
		Assert.Equal(1.6552, m.position.x, 0.001);
		// 0.5 lies left of 1/1.56 (about 0.64), so it gives 12; 0.75 lies right of it, so it gives
		// 30.
		Tap(0.5f, 0.52f);
		Assert.Equal("12 12", P("Obcutljivost") + " " + Tx("ObcutljivostStevilo"));
		Assert.Equal(0.2346, m.position.x, 0.001);
		Tap(0.75f, 0.52f);
		Assert.Equal("30 30", P("Obcutljivost") + " " + Tx("ObcutljivostStevilo"));
		Assert.Equal(2.7529, m.position.x, 0.001);
	}

	// Rule: while a store popup is open (Meni.odprtaTabla) the menu takes no touch, neither board nor Play; cancel buys nothing.
	[Fact] public void MeniBrezDotikovObTabli() {
		Odpri("SteviloDiamantov", 1000);
		Izdelek(2);
		Assert.True(K<Meni>().odprtaTabla);
		Tabla(3);
		Tap(0.5f, 0.35f);
		// This is longer than the 1.0 s Play needs to load "Igra", so a taken tap would show here.
		Engine.Run(1.5f);
		Assert.Equal("1000 Meni", Table() + " " + Application.loadedLevelName);
		Assert.False(O("LucAlarm1").GetComponent<Light>().enabled);
		Gumb(0.6f);
		Assert.False(On("StoreUprasanje") || K<Meni>().odprtaTabla);
		Assert.Equal("1000 0 1", Pr("SteviloDiamantov", "Raketa2", "Izbira"));
		Tabla(3);
		Assert.Equal("0001", Table());
	}
}
