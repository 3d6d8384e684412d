// The host's scenes: each scene the game loads, built out of the game's own scripts and wired as
// the scene would wire them, with prefabs for what the scripts instantiate. Screen and world share
// units: the camera looks along +z, and a screen pixel (x, y) is the world point (x, y).
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	// The scene's main panel manager, and its panels by name.
	public static UIPanelManager panels;
	/// <summary>
	/// Filled by every Panels call and never cleared; a name used again, as when a scene is
	/// rebuilt, replaces the old entry.
	/// </summary>
	static Dictionary<string, Transform> panel = new Dictionary<string, Transform>();

	public static void Start() {
		Host.Scenes = new[] { "Menu", "Loading", "LevelCasteloDia", "LevelCasteloNoite" };
		// Must be set before Host.Start, which builds its first scene through it.
		Host.BuildScene = Build;
		Host.Start("Menu");
	}

	static void Build(string scene) {
		// Any scene other than Menu and Loading is built as a level, so both castle levels share
		// one layout.
		if (scene == "Menu") Menu();
		else if (scene == "Loading") new GameObject("LoadGame").AddComponent<LoadGame>();
		else Level();
	}

	static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0) {
		GameObject g = new GameObject(name);
		// The parent is set before localPosition, so coordinates are relative to the parent; with
		// no parent they are world points, that is, screen pixels.
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static SpriteText Label(string name, Transform parent, string text = "") {
		SpriteText label = Obj(name, parent).AddComponent<SpriteText>();
		label.Text = text;
		return label;
	}

	static AudioSource Sound(string name, Transform parent = null) {
		return Obj(name, parent).AddComponent<AudioSource>();
	}

	static Animation Animated(GameObject g, params string[] clips) {
		Animation a = g.AddComponent<Animation>();
		a.clips = clips;
		return a;
	}

	static SphereCollider Sphere(GameObject g, float radius, bool trigger) {
		SphereCollider c = g.AddComponent<SphereCollider>();
		c.radius = radius;
		c.isTrigger = trigger;
		return c;
	}

	// A panel manager whose panels take the given names, with indexes from firstIndex up.
	static UIPanelManager Panels(string name, Transform parent, int firstIndex, params string[] names) {
		UIPanelManager m = Obj(name, parent).AddComponent<UIPanelManager>();
		// Each panel's index is firstIndex plus its place in names, so "PAGE 2" below gets index
		// 2.
		for (int i = 0; i < names.Length; i++) {
			UIPanel p = Obj(names[i], m.transform).AddComponent<UIPanel>();
			p.index = firstIndex + i;
			panel[names[i]] = p.transform;
		}
		// Runs after every panel is a child, because BringIn finds panels among the children at
		// call time; it shows the first and hides the rest.
		m.BringIn(firstIndex);
		return m;
	}

	static void ChangePanelButton(string name, string from, string to) {
		// The button is a child of the from panel, so it is only active while that panel is shown.
		// It always targets the scene's main manager, which must already be assigned.
		UIBtnChangePanel b = Obj(name, panel[from]).AddComponent<UIBtnChangePanel>();
		b.panelManager = panels;
		b.panel = to;
	}

	static Transform[] Points(string name, float y, float z, params float[] xs) {
		Transform[] points = new Transform[xs.Length];
		// Unparented points named name plus index, as SpawnUrso0 to SpawnUrso4, sharing y and z.
		for (int i = 0; i < xs.Length; i++) points[i] = Obj(name + i, null, xs[i], y, z).transform;
		return points;
	}

	static GameObject MainCamera() {
		// At z -100 looking along +z, everything placed at z 0 or beyond is in front of it.
		GameObject cam = Obj("Main Camera", null, 480, 320, -100);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	static void Menu() {
		Camera cam = MainCamera().GetComponent<Camera>();
		// Fifteen panels indexed 0 to 14; MENU, index 0, is shown first.
		panels = Panels("Paineis", null, 0, "MENU", "PLAY MODES", "SHOP", "SHOP COINS", "SHOP TRAPS", "SHOP WEAPONS",
			"SHOP LIVES", "ABOUT", "YOU DONT HAVE COINS", "BUYING", "GET COINS", "EARNED COINS", "MULTITOUCH WARN", "RATING", "FACEBOOK");
		Transform traps = panel["SHOP TRAPS"], weapons = panel["SHOP WEAPONS"], lives = panel["SHOP LIVES"];
		new GameObject("MainMenuController").AddComponent<MainMenuController>();

		PricesStore prices = new GameObject("PricesStore").AddComponent<PricesStore>();
		prices.priceArrows = Label("PriceArrows", traps, "50");
		prices.priceTesla = Label("PriceTesla", traps, "150");
		prices.priceTwister = Label("PriceTwister", traps, "150");
		prices.priceKataplush = Label("PriceKataplush", weapons, "500");
		prices.priceDoomBear = Label("PriceDoomBear", weapons, "1500");
		prices.priceCottonCutter = Label("PriceCottonCutter", weapons, "3000");
		prices.priceExtraChance = Label("PriceExtraChance", lives, "200");
		prices.priceElder = Label("PriceElder", lives, "350");
		prices.priceImmortal = Label("PriceImmortal", lives, "600");

		GameObject loja = new GameObject("MenuStore");
		MenuStore store = loja.AddComponent<MenuStore>();
		store.store_android = loja.AddComponent<MenuStore_Android>();
		// The two stores point at each other, and both sit on the one MenuStore object.
		store.store_android.menuStore = store;
		store.panelManager = panels;
		store.earnedMessage = Label("EarnedMessage", panel["EARNED COINS"]);
		GUIButtonsMainMenu buttons = new GameObject("GUIButtonsMainMenu").AddComponent<GUIButtonsMainMenu>();
		buttons.panelManager = panels;
		buttons.menuStore = store;
		buttons.pricesStore = prices;
		// Buttons and store reference each other, so both links are set here.
		store.buttonsScript = buttons;

		TapjoyCreditsListener tapjoy = new GameObject("TapjoyCreditsListener").AddComponent<TapjoyCreditsListener>();
		tapjoy.panelManager = panels;
		// Shares the store's label, so offer rewards and purchases write the same message.
		tapjoy.earnedMsg = store.earnedMessage;
		Estrela estrela = new GameObject("Estrela").AddComponent<Estrela>();
		estrela.panelManager = panels;
		estrela.urlAndroidMarket = "market://details?id=" + MenuStore.AppID;
		FacebookLike like = new GameObject("FacebookLike").AddComponent<FacebookLike>();
		like.panelManager = panels;
		like.moedasDadas = 500;

		TotalItemsText items = new GameObject("TotalItemsText").AddComponent<TotalItemsText>();
		items.shurikens = Label("Arrows", traps);
		items.teslas = Label("Teslas", traps);
		items.twisters = Label("Twisters", traps);
		items.extraLifes1 = Label("Lives1", lives);
		items.extraLifes2 = Label("Lives2", lives);
		items.extraLifes3 = Label("Lives3", lives);
		// TotalMoedasText goes on the label's own object, beside the SpriteText it is given.
		Label("Coins", panel["SHOP"]).gameObject.AddComponent<TotalMoedasText>();

		SwordUpgrade swords = new GameObject("SwordUpgrade").AddComponent<SwordUpgrade>();
		// Three sword columns at x 100, 300 and 500, each with the upgrade at y 200 above the
		// locked marker at y 100.
		swords.sword1Upgrade = Obj("Sword1Upgrade", weapons, 100, 200);
		swords.sword1Locked = Obj("Sword1Locked", weapons, 100, 100);
		swords.sword2Upgrade = Obj("Sword2Upgrade", weapons, 300, 200);
		swords.sword2Locked = Obj("Sword2Locked", weapons, 300, 100);
		swords.sword3Upgrade = Obj("Sword3Upgrade", weapons, 500, 200);
		swords.sword3Locked = Obj("Sword3Locked", weapons, 500, 100);
		Obj("NoAdsBtn", panel["SHOP COINS"]).AddComponent<NoAdsBtn>();

		new GameObject("OpenFeintController").AddComponent<OpenFeintController>();
		new GameObject("VerificaConquistas").AddComponent<VerificaConquistas>();
		new GameObject("testepaineis").AddComponent<testepaineis>();
		Obj("MovimentaAbout", panel["ABOUT"]).AddComponent<MovimentaAbout>().velocidade = new Vector3(0, 1, 0);
		new GameObject("TRocaCoisadaEZgui").AddComponent<TRocaCoisadaEZgui>().Executaae = true;

		foreach (string name in new[] { "MENU", "PLAY MODES", "SHOP", "SHOP COINS", "SHOP TRAPS", "SHOP WEAPONS", "SHOP LIVES", "ABOUT", "GET COINS" })
			Label("Title", panel[name]).gameObject.AddComponent<InitLocalizedText>().textID =
				(LocalizedStrings.OrdemTextos)System.Array.IndexOf(LocalizedStrings.str, name);
		foreach (string mode in new[] { "TimeMode", "InfinityMode", "InsaneMode" }) {
			Label(mode + "Label", panel["PLAY MODES"]).gameObject.AddComponent<InitLocalizedText>().textID =
				(LocalizedStrings.OrdemTextos)System.Enum.Parse(typeof(LocalizedStrings.OrdemTextos), mode);
			Obj(mode + "Button", panel["PLAY MODES"]).AddComponent<UIButton>();
		}
		// These run after panels is assigned above, which ChangePanelButton reads.
		ChangePanelButton("PlayButton", "MENU", "PLAY MODES");
		ChangePanelButton("ShopButton", "MENU", "SHOP");
		ChangePanelButton("AboutButton", "MENU", "ABOUT");
		ChangePanelButton("TrapsButton", "SHOP", "SHOP TRAPS");
		ChangePanelButton("WeaponsButton", "SHOP", "SHOP WEAPONS");
		ChangePanelButton("LivesButton", "SHOP", "SHOP LIVES");

		// A second manager nested in SHOP, indexed 1 to 3 with PAGE 1 shown; it does not replace
		// the scene's main manager.
		UIPanelManager pages = Panels("Paginas", panel["SHOP"], 1, "PAGE 1", "PAGE 2", "PAGE 3");
		SetasDaLoja setas = pages.gameObject.AddComponent<SetasDaLoja>();
		setas.PanelManager = pages;
		// The shop's arrows sit at x 20 and 940, both at y 320.
		setas.Esquerda = Obj("SetaEsquerda", panel["SHOP"], 20, 320);
		setas.Direita = Obj("SetaDireita", panel["SHOP"], 940, 320);
		DragablePanels drag = pages.gameObject.AddComponent<DragablePanels>();
		// The dragging script is given the camera and the same arrows as SetasDaLoja, along with
		// SetasDaLoja itself.
		drag.cam = cam;
		drag.loja = setas;
		drag.left = setas.Esquerda;
		drag.right = setas.Direita;
	}

	static void Level() {
		GameObject cam = MainCamera();
		// Replaces the menu's manager, so Show and later buttons read the level's panels; HUD,
		// index 0, is shown first.
		panels = Panels("HUDPanels", null, 0, "HUD", "PAUSE", "END");
		Transform hud = panel["HUD"], end = panel["END"];

		GameplayWallHUD w = new GameObject("GameplayWallHUD").AddComponent<GameplayWallHUD>();
		w.panelManager = panels;
		w.Kills = Label("Score", hud);
		w.Timelogo = Label("TimeLogo", hud, "TIME");
		w.Timed = Label("Time", hud);
		w.Lives = Label("Lives", hud);
		w.Nets = Label("Nets", hud);
		w.Arrows = Label("Arrows", hud);
		w.Twisters = Label("Twisters", hud);
		w.ComboCounter = Label("Combo", hud);
		w.Combopai = Obj("Combopai", hud, 100, 500);
		w.combolimits = new[] { 5, 10, 20, 40 };
		// One prize per combo limit, four of each.
		w.comboprizes = new GameObject[w.combolimits.Length];
		for (int i = 0; i < w.comboprizes.Length; i++)
			w.comboprizes[i] = Animated(Obj("Premio" + i, w.Combopai.transform), "premio").gameObject;
		w.FX = Animated(Obj("FX", hud), "brilho").gameObject;
		w.TremBonus = Obj("TremBonus", hud);
		w.Combosound = Sound("ComboSound");
		w.MoedaSound = Sound("MoedaSound");
		w.Total = Label("Total", end);
		w.totalscore = Label("TotalScore", end);
		w.finalKills = Label("FinalKills", end);
		w.bestcombo = Label("BestCombo", end);
		w.missedbears = Label("MissedBears", end);
		w.coinswon = Label("CoinsWon", end);
		w.totalcoins = Label("TotalCoins", end);

		// One explosion prefab, handed to the plush by Bicho.
		GameObject explosao = Host.Prefab(Obj("explosao"));
		canhaodeurso canhao = new GameObject("canhaodeurso").AddComponent<canhaodeurso>();
		// Bears spawn at x 160 to 800 in steps of 160, and plushes 80 to the right of each, all at
		// y 0 and z 100.
		canhao.posicoes = Points("SpawnUrso", 0, 100, 160, 320, 480, 640, 800);
		canhao.posicoesp = Points("SpawnPlush", 0, 100, 240, 400, 560, 720, 880);
		// Cannon bears get drag 0, while the train's bears below get drag 2.
		canhao.ursos = new[] { Bicho("urso", null, 0) };
		canhao.plushes = new[] { Bicho("plush", explosao, 0) };
		Gerenciador g = new GameObject("Gerenciador").AddComponent<Gerenciador>();
		g.panel = panels;
		g.canur = canhao;

		GameObject nuvens = Obj("Nuvens", null, 0, 600, 400);
		nuvens.AddComponent<Movimenta>().velocidade = new Vector3(0.05f, 0, 0);
		Rodatrain roda = Obj("Roda", null, 480, 560, 300).AddComponent<Rodatrain>();
		roda.camera = cam;
		roda.nuvens01 = nuvens;
		roda.velocity = 1;
		// Two targets 120 to each side of the wheel's centre; as its children they move with the
		// wheel.
		GameObject[] alvos = { Obj("Alvo0", roda.transform, -120, 0), Obj("Alvo1", roda.transform, 120, 0) };
		canhaodeursoTrain trem = new GameObject("canhaodeursoTrain").AddComponent<canhaodeursoTrain>();
		// Train bears spawn at the two sides, x 0 and 960, at y 100 and z 200.
		trem.posicoes = Points("SpawnTrem", 100, 200, 0, 960);
		trem.objective = alvos;
		trem.ursos = new[] { Bicho("urso", null, 2) };
		trem.paideurso = Obj("Ursos");
		// The ride point hangs 40 below the wheel's centre and moves with it.
		trem.carona = Obj("Carona", roda.transform, 0, -40).transform;
		trem.roda = roda;
		GameObject pulo = Obj("triggerjump", null, 480, 250, 100);
		Sphere(pulo, 60, true);
		// The jump trigger, radius 60 at (480, 250, 100), shares the train cannon's targets.
		pulo.AddComponent<triggerjump>().objective = alvos;

		raycast corte = new GameObject("raycast").AddComponent<raycast>();
		// The four trails and their four timers are parallel arrays of the same length.
		corte.rastros = new GameObject[4];
		for (int i = 0; i < 4; i++) corte.rastros[i] = Obj("Rastro" + i);
		corte.rastrot = new float[4];
		corte.crush = Sound("Crush");
		corte.vupt = Sound("Vupt");
		TrapInstantiador traps = new GameObject("TrapInstantiador").AddComponent<TrapInstantiador>();
		traps.Twister = Twister();
		traps.Arrow = Flechas();
		traps.Nets = Rede();

		// Kill zones below the play area: spheres so large that their tops are flat, at -60 and -100.
		GameObject invasao = Obj("Invasao", null, 480, -100060, 100);
		// The centre at -100060 plus the radius of 100000 puts the top at y -60; for Everydie the
		// same sum gives -100.
		Sphere(invasao, 100000, true);
		invasao.AddComponent<Invasao>();
		GameObject everydie = Obj("Everydie", null, 480, -100100, 100);
		Sphere(everydie, 100000, true);
		everydie.AddComponent<Everydie>();

		// The Renderer is added first, so the texture mover finds it on the same object.
		Obj("Ceu").AddComponent<Renderer>().gameObject.AddComponent<MoveTextureX>();
		Obj("Agua").AddComponent<Renderer>().gameObject.AddComponent<MoveTextureY>();
		Obj("Moinho", null, 800, 500, 300).AddComponent<Rotaciona>().velocidade = new Vector3(0, 0, 1);
		GameObject bandeira = Animated(Obj("Bandeira"), "tremular").gameObject;
		bandeira.AddComponent<AnimationTime>().name = "tremular";
		// The repeated names match the clips given to the animation.
		Animated(Obj("Guarda"), "acenar", "pular").gameObject.AddComponent<AnimationRepeteco>().names = new[] { "acenar", "pular" };
		MusicMixer musica = new GameObject("MusicMixer").AddComponent<MusicMixer>();
		musica.loops = new[] { Sound("Loop0"), Sound("Loop1") };
		// One start time per loop, matching the loops array by position.
		musica.times = new float[] { 0, 10 };
	}

	// A bear or a plush: the body with its script, and a child part that is hit, tagged by kind.
	static GameObject Bicho(string kind, GameObject explosao, float drag) {
		GameObject root = Obj(kind);
		// Mass 0.5 for both kinds; only drag varies, as the cannons choose.
		Rigidbody rb = root.AddComponent<Rigidbody>();
		rb.mass = 0.5f;
		rb.drag = drag;
		Animated(root, "andar");
		GameObject corpo = Obj("corpo", root.transform);
		// The hit part carries the kind as its tag and has a solid sphere of radius 20.
		corpo.tag = kind;
		Sphere(corpo, 20, false);
		MeuPai pai = corpo.AddComponent<MeuPai>();
		// The explosion argument picks the kind: null makes a bear with VidadeUrso, anything else
		// a plush with VidadePlush holding that explosion. MeuPai on the hit part points to that
		// script.
		if (explosao == null)
			pai.Papai = root.AddComponent<VidadeUrso>();
		else {
			pai.Papaip = root.AddComponent<VidadePlush>();
			pai.Papaip.Explo = explosao;
		}
		return Host.Prefab(root);
	}

	static GameObject Twister() {
		GameObject twister = Obj("twister", null, 480, 200, 100);
		// Kinematic, so physics does not move it; Gravity acts within 300 units.
		twister.AddComponent<Rigidbody>().isKinematic = true;
		twister.AddComponent<Gravity>().range = 300;
		return Host.Prefab(twister);
	}

	// The arrow trap: a container that shoots four arrows, each of which destroys the container.
	static GameObject Flechas() {
		GameObject flecha = Obj("flecha");
		flecha.AddComponent<Rigidbody>();
		Sphere(flecha, 10, false);
		flecha.AddComponent<VidadeFlecha>().cut = flecha.AddComponent<AudioSource>();
		GameObject flechas = Obj("flechas", null, 480, 50, -50);
		// The arrow is made a prefab first, so the container is built holding it.
		flechas.AddComponent<Shoutsequencia>().shourik = Host.Prefab(flecha);
		return Host.Prefab(flechas);
	}

	// The net with its tesla: the net's container grows the tesla, which zaps the bears it touches.
	static GameObject Rede() {
		GameObject rede = Obj("rede", null, 480, 300, 100);
		Animated(rede, "acionando");
		rede.AddComponent<VidadeRede>();
		GameObject raio = Obj("raio", rede.transform);
		// A trigger of radius 150, a child of the net, so it moves with it.
		Sphere(raio, 150, true);
		raio.AddComponent<VidadeRaio>().zap = raio.AddComponent<AudioSource>();
		return Host.Prefab(rede);
	}
}
