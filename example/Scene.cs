// The two scenes of the game, built in code as the scene files held them.
using UnityEngine;

public static class Sceni {
	/// <summary>
	/// The names given here must match the strings passed to Application.LoadLevel; Meni loads
	/// "Igra" by this exact name.
	/// </summary>
	public static void Registriraj() {
		Engine.AddLevel("Meni", Meni);
		Engine.AddLevel("Igra", Igra);
	}

	// An object at a local position under a parent (world position without one).
	static GameObject O(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = null, bool on = true) {
		GameObject go = new GameObject(name);
		// The parent is assigned before localPosition so that x, y, z are read relative to it.
		// Unity keeps the world position when a parent is assigned, so positioning first and
		// parenting afterwards would leave a different local offset.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		// A null tag leaves the object's default tag. Tests find meteors by tag "Meteorit" and
		// star tiles by name, so these must stay set as built.
		if (tag != null) go.tag = tag;
		// Deactivation comes last, after parent and tag. Only objects built with on: false start
		// inactive: the store pop-ups, goal marks, tutorials, end panel, captions and hints.
		if (!on) go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Every AudioSource starts disabled. Meni sounds the click by disabling and then re-enabling
	/// the camera's source, so this off state is what that toggle starts from.
	/// </summary>
	static AudioSource Zvok(GameObject go) {
		AudioSource a = go.AddComponent<AudioSource>();
		a.enabled = false;
		return a;
	}

	/// <summary>
	/// Lights start disabled at intensity 0, the state LucAlarm raises from 0 toward 1 at 2 per
	/// second. Callers that need another level set it on the returned Light: 2 for Strela, 1 for
	/// the shield, both still disabled.
	/// </summary>
	static Light Luc(GameObject go) {
		Light l = go.AddComponent<Light>();
		l.enabled = false;
		l.intensity = 0;
		return l;
	}

	static TextMesh Tekst(GameObject go, string text) {
		TextMesh t = go.AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	// A label of a board: a TextMesh at x 1 and the script that writes it.
	static T Oznaka<T>(string name, float y, GameObject board) where T : MonoBehaviour, new() {
		GameObject go = O(name, 1, y, 0, board);
		Tekst(go, "");
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Alpha 1 makes the text fully opaque white; every caption and HUD number is built through
	/// here.
	/// </summary>
	static GUIText Napis(GameObject go, string text) {
		GUIText t = go.AddComponent<GUIText>();
		t.text = text;
		t.color = new Color(1, 1, 1, 1);
		return t;
	}

	/// <summary>
	/// The size is in local units, so a later Skala on the same object scales the box too.
	/// </summary>
	static BoxCollider Skatla(GameObject go, float sx, float sy, float sz, bool trigger) {
		BoxCollider b = go.AddComponent<BoxCollider>();
		b.size = new Vector3(sx, sy, sz);
		b.isTrigger = trigger;
		return b;
	}

	/// <summary>
	/// The radius is local as well: on a meteor scaled 0.3, radius 0.5 spans 0.15 in world units.
	/// </summary>
	static SphereCollider Krogla(GameObject go, float r, bool trigger) {
		SphereCollider s = go.AddComponent<SphereCollider>();
		s.radius = r;
		s.isTrigger = trigger;
		return s;
	}

	/// <summary>
	/// Scale is uniform. Callers pass 0 for parts that start collapsed (the shield, the diamond
	/// bar), which also collapses any collider on them.
	/// </summary>
	static GameObject Skala(GameObject go, float s) {
		go.transform.localScale = new Vector3(s, s, s);
		return go;
	}

	// ---------------------------------------------------------------- Meni
	public static void Meni() {
		O("Prvic").AddComponent<Prvic>();   // its Awake runs first
		// The MainCamera tag makes this Camera.main, which Meni reads for the click source. That
		// click must be the camera's own AudioSource, because GetComponent on the camera does not
		// see the child's.
		GameObject kamera = O("Main Camera", 0, 0, -10, tag: "MainCamera");
		kamera.AddComponent<Camera>();
		Zvok(kamera);
		Zvok(O("GoalsZvok", parent: kamera));

		Meni meni = O("Meni").AddComponent<Meni>();

		// store board: children 0-22
		GameObject trgovinaGo = O("Trgovina", 0, 1);
		Trgovina trgovina = trgovinaGo.AddComponent<Trgovina>();
		string[] izdelki = { "Boost", "Raketa1", "Raketa2", "Raketa3", "Raketa4", "Raketa5", "Raketa6", "Raketa7" };
		// Build order fixes the child indices 0-22: 0-1 boost, 2 Raketa1, 3-14 the pairs for
		// rockets 2-7, and 15-22 the Izbrana marks. Inserting or moving an object here shifts
		// every index after it.
		O("BoostKupljen", 1.5f, -1, 0, trgovinaGo);
		O("BoostCena", 1.5f, -1, 0, trgovinaGo);
		O("Raketa1", -1.5f, 0, 0, trgovinaGo);
		for (int n = 2; n <= 7; n++) {
			// Rockets form a grid four wide. For n = 2, x = 1 % 4 - 1.5 = -0.5 and y = 0; for n =
			// 5, x = 4 % 4 - 1.5 = -1.5 and y = -(4 / 4) = -1, which opens the second row.
			O("Raketa" + n + "Kupljena", (n - 1) % 4 - 1.5f, -((n - 1) / 4), 0, trgovinaGo);
			O("Raketa" + n + "Cena", (n - 1) % 4 - 1.5f, -((n - 1) / 4), 0, trgovinaGo);
		}
		// n % 8 maps n = 1..7 to Raketa1..Raketa7 and n = 8 to index 0, "Boost". That mark lands
		// at x = 7 % 4 - 1.5 = 1.5, y = -1, the same place as BoostKupljen.
		for (int n = 1; n <= 8; n++)
			O("Izbrana" + izdelki[n % 8], (n - 1) % 4 - 1.5f, -((n - 1) / 4), 0, trgovinaGo, on: false);

		// Both store pop-ups start inactive and turned 90 degrees about y, rather than facing the
		// camera.
		Quaternion skrita = Quaternion.Euler(0, 90, 0);
		GameObject uprasanjeGo = O("StoreUprasanje", 0, 0.5f, -1, on: false);
		uprasanjeGo.transform.rotation = skrita;
		StoreUprasanje uprasanje = uprasanjeGo.AddComponent<StoreUprasanje>();
		uprasanje.meni = meni;
		uprasanje.trgovina = trgovina;
		GameObject opozoriloGo = O("StoreOpozorilo", 0, 0.5f, -1, on: false);
		opozoriloGo.transform.rotation = skrita;
		StoreOpozorilo opozorilo = opozoriloGo.AddComponent<StoreOpozorilo>();
		opozorilo.meni = meni;
		opozorilo.trgovina = trgovina;

		// DiamantiMeni is not under any board. Meni only switches the four objects in table, so
		// this stays visible whichever board is open.
		GameObject diamanti = O("DiamantiMeni", 1.5f, 3);
		Tekst(diamanti, "");
		trgovina.storeUprasanje = uprasanje;
		trgovina.storeOpozorilo = opozorilo;
		trgovina.prikazDiamantov = diamanti.AddComponent<SteviloDiamantovMeni>();

		// goals board: children 0-15 are the "reached" marks
		GameObject goalsGo = O("Goals", 0, 1);
		Goals goals = goalsGo.AddComponent<Goals>();
		// Marks 1-8 form a column at x -1 and marks 9-16 a column at x 1. Rows step down by 0.4
		// from 1.5: mark 1 sits at 1.5, mark 8 at 1.5 - 7 * 0.4 = -1.3, and mark 9 is back at 1.5.
		for (int n = 1; n <= 16; n++)
			O("Cilj" + n, n <= 8 ? -1 : 1, 1.5f - (n - 1) % 8 * 0.4f, 0, goalsGo, on: false);

		// settings board
		GameObject settingsGo = O("Settings", 0, 1);
		Settings settings = settingsGo.AddComponent<Settings>();
		settings.oznacbaZvok = Oznaka<OznacbaZvok>("ZvokOznaka", 1.6f, settingsGo);
		settings.oznacbaVertikala = Oznaka<OznacbaVertikala>("VertikalaOznaka", 1.2f, settingsGo);
		settings.oznacbaTutorial = Oznaka<OznacbaTutorial>("TutorialOznaka", 0.8f, settingsGo);
		settings.controls = Oznaka<Controls>("Kontrole", 0.4f, settingsGo);
		settings.obcutljivostStevilo = Oznaka<ObcutljivostStevilo>("ObcutljivostStevilo", 0, settingsGo);
		settings.meteorit = O("SliderMeteorit", 0, 0.2f, 0, settingsGo);

		// statistics board
		GameObject statistika = O("Statistika", 0, 1);
		Oznaka<TotalDistanceStevilo>("SkupnaRazdalja", 1, statistika);
		Oznaka<TotalGamesStevilo>("SteviloIger", 0.5f, statistika);
		Oznaka<TotalMeteorsHitStevilo>("ZadetiMeteoriti", 0, statistika);

		// the lever (rotation with negative w) and its two alarm lights
		GameObject rocicaGo = O("Rocica", 2, -3);
		// -325 degrees about x is the same orientation as 35 degrees.
		rocicaGo.transform.rotation = Quaternion.Euler(-325, 0, 0);
		Rocica rocica = rocicaGo.AddComponent<Rocica>();
		// The two alarm lights sit at x 1 and 3, on either side of the lever at x 2, and each is
		// left disabled at intensity 0 by Luc.
		GameObject g = O("LucAlarm1", 1, -2.5f);
		Luc(g);
		rocica.luc1 = g.AddComponent<LucAlarm>();
		g = O("LucAlarm2", 3, -2.5f);
		Luc(g);
		rocica.luc2 = g.AddComponent<LucAlarm>();

		// The order of table decides which bottom button opens which board. Meni maps a touch to
		// the index x * 4 / width, so the left quarter opens trgovina. Its Start shows index 0 and
		// deactivates the rest, which is why all four boards can share position (0, 1).
		meni.table = new GameObject[] { trgovinaGo, goalsGo, settingsGo, statistika };
		meni.rocica = rocica;
		meni.goals = goals;

		O("UrniKazalec", -2, 3.5f).AddComponent<UrniKazalec>();
		g = O("Strela", 0, 6, 5);
		// Only the intensity is preset to 2; Luc has already left the light disabled.
		Luc(g).intensity = 2;
		g.AddComponent<Strela>();
		GuiMeteoriti padanje = O("GuiMeteoriti", 0, 12, 7).AddComponent<GuiMeteoriti>();
		padanje.meteorit1 = GuiMeteorit("GuiMeteorit1");
		padanje.meteorit2 = GuiMeteorit("GuiMeteorit2");
	}

	static GameObject GuiMeteorit(string name) {
		// Unlike the meteors built for Igra, this Rigidbody keeps its gravity on.
		GameObject m = Skala(O(name), 0.5f);
		m.AddComponent<Rigidbody>();
		m.AddComponent<GuiMeteoritLet>();
		return Engine.Prefab(m);
	}

	// ---------------------------------------------------------------- Igra
	public static void Igra() {
		// camera: its own AudioSource is the click, children 0-7 the sounds
		GameObject kamera = O("Main Camera", 0, 2.25f, -3.9f, tag: "MainCamera");
		kamera.AddComponent<Camera>();
		Zvok(kamera);
		string[] zvoki = { "ZvokMotor", "ZvokKonec", "ZvokZadetek", "ZvokRazstrelitev", "ZvokScitZadetek", "ZvokPowerUp", "ZvokScit", "ZvokPopravilo" };
		for (int i = 0; i < zvoki.Length; i++) Zvok(O(zvoki[i], parent: kamera));
		// Child indices follow the order of zvoki: child 0 is ZvokMotor and child 6 is ZvokScit.
		// Reordering the array moves the pitch and volume settings onto other sounds.
		kamera.transform.GetChild(0).GetComponent<AudioSource>().pitch = 1.71f;
		kamera.transform.GetChild(6).GetComponent<AudioSource>().volume = 0.5f;
		PrehodIgra prehod = kamera.AddComponent<PrehodIgra>();

		// the rocket: child 0 shield, 1-7 models, then close miss and the two lights
		GameObject raketa = O("Raketa", tag: "Raketa");
		Trk trk = raketa.AddComponent<Trk>();
		raketa.AddComponent<Premikanje>();
		raketa.AddComponent<IzbiraRakete>();
		Zvok(raketa);
		// This is a solid, non-trigger box, half 0.2 wide and 0.3 tall around the rocket's centre.
		Skatla(raketa, 0.4f, 0.6f, 0.4f, false);

		GameObject scitGo = O("Scit", parent: raketa);
		// Every part of the shield starts off: the collider and renderer are disabled, the light
		// is disabled with its intensity preset to 1, and the scale is 0. The Scit test expects
		// this same state once the shield ends.
		Krogla(scitGo, 0.6f, false).enabled = false;
		MeshRenderer mr = scitGo.AddComponent<MeshRenderer>();
		mr.enabled = false;
		mr.material.color = new Color(0, 0.9f, 0.9f, 0.1f);
		Luc(scitGo).intensity = 1;
		Skala(scitGo, 0);
		Scit scit = scitGo.AddComponent<Scit>();
		scit.raketa = raketa;
		trk.scit = scit;

		// The models are built straight after Scit so they take child indices 1-7. All start
		// inactive.
		for (int n = 1; n <= 7; n++) {
			GameObject model = O("Raketa" + n, parent: raketa, on: false);
			if (n == 1) O("SpodnjaKrilca", 0, -0.2f, 0, model).AddComponent<Raketa1SpodnjaKrilca>();
			if (n == 4) O("Propeler", 0, -0.3f, 0, model).AddComponent<Raketa4Propeler>();
		}
		GameObject closeMissGo = O("CloseMiss", parent: raketa);
		// This trigger sphere, radius 0.8, reaches past both the 0.2 half-width of the hull and
		// the 0.6 shield. A meteor passing near therefore enters it without touching the rocket.
		Krogla(closeMissGo, 0.8f, true);
		CloseMiss closeMiss = closeMissGo.AddComponent<CloseMiss>();
		closeMiss.trk = trk;
		GameObject g = O("ZdravjeLuc", parent: raketa);
		Luc(g);
		trk.spremembaZdravjaLuc = g.AddComponent<SpremembaZdravjaLuc>();
		g = O("Glow", parent: raketa);
		Luc(g);
		Glow glow = g.AddComponent<Glow>();
		trk.glow = glow;

		// the play area: every one of its components sits on this one object
		GameObject ekranGo = O("Ekran", 0, 4.75f, 0, tag: "Ekran");
		// Centred at y 4.75, this trigger box spans x -2.2 to 2.2 and y -1.5 to 11.
		Skatla(ekranGo, 4.4f, 12.5f, 2, true);
		NaEkranu ekran = ekranGo.AddComponent<NaEkranu>();
		ekran.raketa = trk;
		ekran.polozajRakete = raketa;
		Belezenje belezenje = ekranGo.AddComponent<Belezenje>();
		belezenje.raketa = trk;
		DodatniDiamanti dodatni = ekranGo.AddComponent<DodatniDiamanti>();
		dodatni.closeMiss = Caption("NapisCloseMiss", "Close miss +2");
		dodatni.boom = Caption("NapisBoom", "Boom +2");
		closeMiss.dodatniDiamanti = dodatni;
		MeteoritSpawn meteoriti = ekranGo.AddComponent<MeteoritSpawn>();
		meteoriti.meteorit1 = Meteorit("Meteorit1");
		meteoriti.meteorit2 = Meteorit("Meteorit2");
		meteoriti.belezenje = belezenje;
		DiamantSpawn diamanti = ekranGo.AddComponent<DiamantSpawn>();
		diamanti.diamant = Diamant("Diamant", "Diamant");
		diamanti.diamant2 = Diamant("Diamant2", "Diamant2");
		diamanti.diamant3 = Diamant("Diamant3", "Diamant3");
		diamanti.belezenje = belezenje;
		PowerUpSpawn powerUpi = ekranGo.AddComponent<PowerUpSpawn>();
		powerUpi.magnet = PowerUp<MagnetLet>("Magnet", "Magnet");
		powerUpi.multiplier = PowerUp<MultiplierLet>("Multiplier", "Multiplier");
		// Guns is the only power-up built with a null tag, so it keeps the default tag; the others
		// are tagged with their own names.
		powerUpi.guns = PowerUp<GunsLet>("Guns", null);
		powerUpi.boost = PowerUp<BoostLet>("Boost", "Boost");
		powerUpi.popravilo = PowerUp<PopraviloLet>("Popravilo", "Popravilo");
		IzstrelekSpawn izstrelki = ekranGo.AddComponent<IzstrelekSpawn>();
		// The component is added disabled, so its Update does not run until something enables it.
		izstrelki.enabled = false;
		izstrelki.glow = glow;
		izstrelki.izstrelek = Izstrelek();
		trk.ekran = ekran;
		trk.diamantSpawn = diamanti;
		trk.belezenje = belezenje;

		// star layers
		g = O("Zvezde1Spawn", 0, 0, 3.9f);
		// The star spawners sit at z 3.9 and 3.8, behind the play area as seen from the camera at
		// z -3.9.
		Skatla(g, 8, 30, 2, true);
		g.AddComponent<Zvezde1Spawn>().zvezde1 = Zvezde<Zvezde1Let>("Zvezde1");
		g = O("Zvezde2Spawn", 0, 0, 3.8f);
		Skatla(g, 8, 30, 2, true);
		g.AddComponent<Zvezde2Spawn>().zvezde2 = Zvezde<Zvezde2Let>("Zvezde2");

		// HUD, in world space 3 in front of the camera
		const float hud = -0.9f;
		GameObject okvir = O("ZdravjeOkvir", -0.78f, 2.9f, hud);
		okvir.AddComponent<ZdravjePoravnava>();
		trk.zdravjeDno = O("ZdravjeDno", 0, 0, 0, okvir).AddComponent<ZdravjeDno>();
		trk.zdravjeSredina = O("ZdravjeSredina", 0, 0.05f, 0, okvir).AddComponent<ZdravjeSredina>();
		ZdravjeVrh vrh = O("ZdravjeVrh", 0, 0.47f, 0, okvir).AddComponent<ZdravjeVrh>();
		vrh.sredina = trk.zdravjeSredina;
		vrh.dno = trk.zdravjeDno;
		trk.zdravjeVrh = vrh;
		O("LeviZaslon", -0.56f, 2.25f, hud).AddComponent<ZaslonPoravnava>();
		O("DesniZaslon", 0.65f, 2.25f, hud).AddComponent<DiamantZaslonPoravnava>();
		okvir = O("DiamantOkvir", 0.75f, 2.9f, hud);
		okvir.AddComponent<DiamantPrikazPoravnava>();
		// Unlike the health bar, the three diamond parts start at scale 0, an empty bar.
		trk.diamantDno = Skala(O("DiamantDno", 0, 0, 0, okvir), 0).AddComponent<DiamantDno>();
		trk.diamantSredina = Skala(O("DiamantSredina", 0, 0.05f, 0, okvir), 0).AddComponent<DiamantSredina>();
		trk.diamantVrh = Skala(O("DiamantVrh", 0, 0.5f, 0, okvir), 0).AddComponent<DiamantVrh>();

		GameObject scitTutorial = O("ScitTutorial", 0, 2.25f, hud, on: false);
		GameObject gunsTutorial = O("GunsTutorial", 0, 2.25f, hud, on: false);
		izstrelki.gunsTutorial = gunsTutorial;
		g = O("ScitGumb", -1.15f, 0.3f, hud, on: false);
		Luc(g);
		ScitGumb scitGumb = g.AddComponent<ScitGumb>();
		scitGumb.trk = trk;
		scitGumb.scitTutorial = scitTutorial;
		trk.scitGumb = scitGumb;

		// z -0.85 is the position the Pavza test reads as closed; while the menu is open it sits
		// at z 0.
		MeniPauze meniPauze = O("MeniPauze", 0.75f, 1.5f, -0.85f).AddComponent<MeniPauze>();
		meniPauze.prehodIgra = prehod;
		Pauza pauza = O("Pauza", 0.726f, 0.7f, hud).AddComponent<Pauza>();
		pauza.meni = meniPauze;
		trk.pauza = pauza;

		GameObject konecGo = O("KonecIgre", 2, 2.4f, hud, on: false);
		// Child order matters: Naslov 0, NajboljsiOznaka 1, Gumba 2, Najboljsi 3, TaLetOznaka 4,
		// TaLet 5. The Konec test reads the texts of children 0, 3 and 5.
		Tekst(O("Naslov", 0, 0.5f, 0, konecGo), "");
		Tekst(O("NajboljsiOznaka", -0.3f, 0.25f, 0, konecGo), "Best");
		Tekst(O("Gumba", 0, -0.4f, 0, konecGo), "Restart  Exit");
		Tekst(O("Najboljsi", 0.3f, 0.25f, 0, konecGo), "");
		Tekst(O("TaLetOznaka", -0.3f, 0, 0, konecGo), "Distance");
		Tekst(O("TaLet", 0.3f, 0, 0, konecGo), "");
		KonecIgre konecIgre = konecGo.AddComponent<KonecIgre>();
		konecIgre.belezenje = belezenje;
		konecIgre.prehodIgra = prehod;
		konecIgre.raketa = raketa;
		trk.konecIgre = konecIgre;

		// GUITexts in viewport units, off until the camera has zoomed out
		g = O("DiamantNapis", 0.77f, 0.95f, on: false);
		Napis(g, "0");
		DiamantNapis diamantNapis = g.AddComponent<DiamantNapis>();
		g = O("RazdaljaNapis", 0.06f, 0.95f, on: false);
		Napis(g, "0");
		RazdaljaNapis razdaljaNapis = g.AddComponent<RazdaljaNapis>();
		razdaljaNapis.belezenje = belezenje;
		g = O("KmNapis", 0.27f, 0.95f, on: false);
		Napis(g, "m");
		KmNapis kmNapis = g.AddComponent<KmNapis>();
		trk.diamantNapis = diamantNapis;
		prehod.diamantNapis = diamantNapis;
		prehod.kmNapis = kmNapis;
		prehod.razdlajaNapis = razdaljaNapis;

		// events
		trk.eksplozija = O("KoncnaEksplozija", on: false).AddComponent<KoncnaEksplozija>();
		prehod.chartboost = O("Chartboost").AddComponent<ChartboostGame>();
		GameObject tutorial = O("Tutorial", 0, 2.5f, hud);
		tutorial.AddComponent<Tutorial>();
		// The inner O makes the inactive hint under tutorial, and Telefon is made as its child. An
		// inactive parent keeps the child out of the active hierarchy even though the child itself
		// is active.
		O("Telefon", 0, -0.3f, 0, O("NamigTilt", 0, 0, 0, tutorial, on: false)).AddComponent<MobitelTilt>();
		O("Diamant", 0, -0.3f, 0, O("NamigDiamanti", 0, 0, 0, tutorial, on: false)).AddComponent<TutorialVrtenje>();
		O("Meteorit", 0, -0.3f, 0, O("NamigMeteoriti", 0, 0, 0, tutorial, on: false)).AddComponent<TutorialMeteorit>();
		O("MeteorsIncoming", 0, 2.25f, -3.95f).AddComponent<MeteorsIncoming>();
		GameObject touchNamig = O("TouchNamig", 0, 1.5f, hud);
		g = O("TouchGumbi", 0, 0, 0, touchNamig);
		g.AddComponent<MeshRenderer>().material.color = new Color(1, 1, 1, 1);
		g.AddComponent<TouchGumbi>().parent = touchNamig;
	}

	// ---------------------------------------------------------------- Igra prefabs
	static GameObject Meteorit(string name) {
		// Gravity is turned off below. With scale 0.3, the sphere of radius 0.5 spans 0.15 in
		// world units.
		GameObject m = Skala(O(name, tag: "Meteorit"), 0.3f);
		m.AddComponent<MeteoritLet>();
		Rigidbody rb = m.AddComponent<Rigidbody>();
		rb.useGravity = false;
		Krogla(m, 0.5f, false);
		return Engine.Prefab(m);
	}

	static GameObject Diamant(string name, string tag) {
		GameObject d = O(name, tag: tag);
		d.AddComponent<DiamantLet>();
		Krogla(d, 1.5f, true);   // magnet range, switched by NaEkranu
		Skatla(d, 0.3f, 0.3f, 0.3f, true);   // pickup
		return Engine.Prefab(d);
	}

	static GameObject PowerUp<T>(string name, string tag) where T : MonoBehaviour, new() {
		GameObject p = O(name, tag: tag);
		p.AddComponent<T>();
		Skatla(p, 0.5f, 0.5f, 0.5f, true);
		return Engine.Prefab(p);
	}

	/// <summary>
	/// The explosion prefab is made first, because IzstrelekLet is handed it when the shot is
	/// built.
	/// </summary>
	static GameObject Izstrelek() {
		GameObject e = O("Eksplozija");
		e.AddComponent<Eksplozija>();
		e.AddComponent<MeshRenderer>();
		GameObject i = O("Izstrelek", tag: "Izstrelek");
		i.AddComponent<IzstrelekLet>().eksplozija = Engine.Prefab(e);
		Zvok(i);
		Krogla(i, 0.25f, true);   // reaches the rocket box from 0.5 above its centre
		return Engine.Prefab(i);
	}

	static GameObject Caption(string name, string text) {
		GameObject c = O(name);
		Napis(c, text);
		c.AddComponent<NapisDodatkov>();
		return Engine.Prefab(c);
	}

	// a star tile: Start turns it by (90,180,0), so local (x, y, z) becomes world (x, -z, -y)
	static GameObject Zvezde<T>(string tag) where T : MonoBehaviour, new() {
		// Tiles are named tag + "Let", so clones appear as "Zvezde1Let(Clone)", the name the
		// Zvezde test looks for.
		GameObject z = O(tag + "Let", tag: tag);
		z.AddComponent<T>();
		// After the turn described above, the 6 x 9 x 46 box spans 6 along x, 46 along y and 9
		// along z in the world.
		Skatla(z, 6, 9, 46, true);
		return Engine.Prefab(z);
	}
}
