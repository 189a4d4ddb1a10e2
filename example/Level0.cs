// Level 0, the scene that Unity would load: every object that a script finds by name or by tag,
// with the components and inspector values that the scripts read, and one object for each script
// that nothing finds by name. Art is blank placeholders with names only.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Level0 {

	static GameObject Make(string name, Transform parent = null, string tag = "Untagged", float x = 0f, float y = 0f) {
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	static T With<T>(string name, Transform parent = null, string tag = "Untagged") where T : Component, new() =>
		Make(name, parent, tag).AddComponent<T>();

	static GameObject[] All(string names) => names.Split(' ').Select(n => GameObject.Find(n)).ToArray();
	static Sprite[] Sprites(string prefix, int count) => Enumerable.Range(0, count).Select(i => new Sprite(prefix + i)).ToArray();

	static void Art(string names, Transform parent = null) {
		foreach (var n in names.Split(' ')) With<SpriteRenderer>(n, parent);
	}

	static void Panels(string names, float alpha) {
		foreach (var n in names.Split(' ')) With<TweenAlpha>(n).value = alpha;
	}

	static void Labels(string names, string text) {
		foreach (var n in names.Split(' ')) With<UILabel>(n).text = text;
	}

	// Objects with a collider; a null tag tags each with its own name.
	static void Solid(string names, string tag = "Untagged", bool trigger = false) {
		foreach (var n in names.Split(' ')) With<Collider2D>(n, null, tag ?? n).isTrigger = trigger;
	}

	// A team player: body, head, arms and legs; the hinges to the arms; the kick leg; the outfit
	// tagged red1Hair, red1Shirt, red1Shoes1 and so on; the two ground checks.
	static void Player(string name, string outfit, float x) {
		var body = Make(name, null, "Untagged", x, -5f);
		body.AddComponent<Rigidbody2D>();
		body.AddComponent<Collider2D>();
		foreach (var part in "Head LeftArm RightArm LeftLeg RightLeg".Split(' ')) {
			var go = Make(part, body.transform);
			go.AddComponent<Rigidbody2D>();
			go.AddComponent<Collider2D>();
		}
		var t = body.transform;
		With<SpriteRenderer>("Hair", t.Find("Head"), outfit + "Hair");
		With<SpriteRenderer>("HairOutline", t.Find("Head"), outfit + "HairOutline");
		With<SpriteRenderer>("Shirt", t, outfit + "Shirt");
		With<SpriteRenderer>("ShirtOutline", t, outfit + "ShirtOutline");
		With<SpriteRenderer>("Shoe", t.Find("LeftLeg"), outfit + "Shoes1");
		With<SpriteRenderer>("Shoe", t.Find("RightLeg"), outfit + "Shoes2");
		t.Find("RightLeg").gameObject.AddComponent<HingeJoint2D>().useMotor = true;
		foreach (var arm in new[] { "LeftArm", "RightArm" }) {
			var hinge = body.AddComponent<HingeJoint2D>();
			hinge.connectedBody = t.Find(arm).GetComponent<Rigidbody2D>();
			hinge.useMotor = true;
		}
		foreach (var side in new[] { "Left", "Right" }) {
			var check = With<GroundCheck>("GroundCheck" + side, t);
			check.isLeft = side == "Left";
			check.gameObject.AddComponent<Collider2D>().isTrigger = true;
		}
		var controller = body.AddComponent<PlayerController>();
		controller.ziplama_factor = 450f;
		controller.tekmebacak = t.Find("RightLeg").gameObject;
		controller.tekmeel1 = t.Find("LeftArm").gameObject;
		controller.tekmeel2 = t.Find("RightArm").gameObject;
	}

	// The puppet: arms of two parts on motors, a head with a mouth, legs that feel the ground.
	static void Puppet() {
		var body = Make("Puppet", null, "Untagged", 0f, -20f);
		body.AddComponent<Rigidbody2D>();
		foreach (var arm in new[] { "RightArm", "LeftArm" }) {
			var upper = Make(arm, body.transform);
			upper.AddComponent<HingeJoint2D>();
			Make("Leg1", upper.transform).AddComponent<HingeJoint2D>();
		}
		var head = Make("Head", body.transform);
		head.AddComponent<Collider2D>();
		head.AddComponent<HeadCollider>().tag = "Glove";
		With<SpriteRenderer>("Mouth", head.transform);
		With<LegGraundCheck>("LeftLeg", body.transform).LeftOrLeg = true;
		With<LegGraundCheck>("RightLeg", body.transform).LeftOrLeg = false;
		body.AddComponent<PlayerScript>().mouths = Sprites("mouth", 3);
	}

	public static void Build() {
		var screen = Console.Out;
		Console.SetOut(TextWriter.Null);
		try {
			Scene();
		}
		finally {
			Console.SetOut(screen);
		}
	}

	static void Scene() {
		With<Camera>("Main Camera", null, "MainCamera").orthographicSize = 10f;

		// Places.
		foreach (var (n, x, y) in new[] { ("RedKaleSpawnPoint", 20f, -2f), ("BlueKaleSpawnPoint", -20f, -2f),
				("RedKaleOutPoint", 60f, -2f), ("BlueKaleOutPoint", -60f, -2f), ("BallOutPoint", 0f, 245f),
				("RedPlayer1SpawnPoint", 11f, -5f), ("RedPlayer2SpawnPoint", 15f, -5f),
				("BluePlayer1SpawnPoint", -11f, -5f), ("BluePlayer2SpawnPoint", -15f, -5f) }) {
			Make(n, null, "Untagged", x, y);
		}
		Art("saha_sol saha_sag BallSaverTop BallSaverRight BallSaverLeft RedKale BlueKale");
		Art("pixel_square_greenforstartred pixel_square_greenforstartblue pixel_square_Red pixel_square_Blue");
		Art("DummyRedHair DummyRedHairOutline REDCustomizeDummy REDCustomizeDummyShirtOutline REDCustomizeDummyShoes1 REDCustomizeDummyShoes2");
		Art("DummyBlueHair DummyBlueHairOutline BLUECustomizeDummy BLUECustomizeDummyShirtOutline BLUECustomizeDummyShoes1 BLUECustomizeDummyShoes2");

		// Contacts: grounds, goal triggers, the ball's other partners.
		Solid("Ground ground", null);
		Solid("redGoalTrigger blueGoalTrigger redAutTrigger blueAutTrigger midresetter", null, true);
		Solid("filedirekalt filedirekust aww BallSaverLeft2_Left BallSaverRight2_Right");
		Solid("pota", "potaCollider");
		Solid("Glove", "Glove");

		// The ball, with its shadow as child 0.
		var top = Make("Top", null, "Untagged", 0f, 3f);
		top.AddComponent<Rigidbody2D>();
		top.AddComponent<SpriteRenderer>();
		top.AddComponent<Collider2D>();
		With<SpriteRenderer>("TopShadow", top.transform).gameObject.AddComponent<DropShadow>();
		top.AddComponent<ballStart>();
		var goals = top.AddComponent<goalScript>();
		goals.hotRed = GameObject.Find("pixel_square_Red");
		goals.hotBlue = GameObject.Find("pixel_square_Blue");

		Player("RedPlayer1", "red1", 11f);
		Player("RedPlayer2", "red2", 15f);
		Player("BluePlayer1", "blue1", -11f);
		Player("BluePlayer2", "blue2", -15f);
		Puppet();
		With<CheckOnGorund>("Feet").gameObject.AddComponent<Collider2D>();

		foreach (var n in new[] { "areaEffectorLeft", "areaEffectorRight" }) With<areaEffector>(n).gameObject.AddComponent<Collider2D>().isTrigger = true;
		foreach (var n in new[] { "shooterLeft", "shooterRight" }) {
			var shooter = Make(n);
			shooter.AddComponent<Collider2D>();
			With<SpriteRenderer>("New Sprite", shooter.transform);
			shooter.AddComponent<shooterShoot>();
		}
		var racket = Make("racket");
		racket.AddComponent<PolygonCollider2D>().isTrigger = true;
		racket.AddComponent<racket_script>().whichRacketisThis = 21;

		// Sound.
		With<AudioSource>("musicSource");
		var effects = With<AudioSource>("effectSource").gameObject.AddComponent<effectController>();
		(effects.Click, effects.Jump, effects.potayaCarpma) = (new AudioClip("click"), new AudioClip("jump"), new AudioClip("potayaCarpma"));
		var ballEffects = With<AudioSource>("effectSourceBall").gameObject.AddComponent<effectControllerBall>();
		(ballEffects.ballSek1, ballEffects.ballSek2, ballEffects.ballSek3, ballEffects.serve) = (new AudioClip("ballSek1"), new AudioClip("ballSek2"), new AudioClip("ballSek3"), new AudioClip("serve"));
		(ballEffects.macBitti, ballEffects.potayaCarpma, ballEffects.ip, ballEffects.basket_) = (new AudioClip("macBitti"), new AudioClip("potayaCarpma"), new AudioClip("ip"), new AudioClip("basket"));

		// The screen: panels (alpha kept by the tween), labels, sprites, buttons where they rest.
		Panels("MainMenuButtonsPanel", 1f);
		Panels("InGamePanel SettingsPanel MultiplayerPanel networkErrorPanel firstnetworkErrorPanel joinRoomPanel areyousureexit quitPanel " +
			"EndGamePanel GoalPanel AutPanel RedCustomizePanel BlueCustomizePanel ConnectingToserver RegisterScreen LoggingScreen AdsUnitInGamePanel " +
			"onePlayer_oneButtonMode onePlayer_twoButtonsMode twoPlayers_oneButtonMode twoPlayers_TwoButtonsMode penaltyMode_oneButtonMode " +
			"multiplayer_RedoneButtonMode multiplayer_RedtwoButtonsMode multiplayer_BlueoneButtonMode multiplayer_BluetwoButtonsMode", 0f);
		Labels("redScore redScoreEnd blueScore blueScoreEnd", "0");
		Labels("quittimercounter statusregLabel_ ldslds connectServerLabel validLabel", "");
		Labels("nick1 nick2 nick3 nick4 nick5 nick6 nick7 puan1 puan2 puan3 puan4 puan5 puan6 puan7", "-");
		Labels("connecttedServerLabel", "CONNECTED");
		Labels("nicknameField", "Enter a Nickname");
		GameObject.Find("connecttedServerLabel").GetComponent<UILabel>().alpha = 0f;
		foreach (var n in "musicToggleSprite effectsToggleSprite replaysToggleSprite twoButtonsToggleSprite everyPlayOpenButton goalSprite autSprite validBar".Split(' ')) {
			With<UISprite>(n);
		}
		GameObject.Find("validBar").GetComponent<UISprite>().alpha = 0f;
		With<UITexture>("AdsUnitInGame");
		foreach (var (n, x, y) in new[] { ("musicByMelvira", -11f, -440f), ("resumeButton", 0f, 537f), ("rematchButton", 0f, 638f),
				("menuButton", 0f, 740f), ("BlueWins", 0f, 700f), ("RedWins", 0f, 700f), ("menuButtonEndGame", 0f, 803f),
				("rematchButtonEndGame", 0f, 603f), ("fbShareButtonEndGame", 0f, 701f), ("replayButton", 1200f, -250f),
				("backButton", -560f, 300f), ("settingsButton", 560f, 300f), ("settingsButtonShadow", 562f, 297f),
				("okButtonRed", 0f, -120f), ("okButtonGreen", 0f, -120f) }) {
			Make(n, null, "Untagged", x, y);
		}
		GameObject.Find("RedCustomizePanel").transform.localPosition = new Vector3(0f, 1200f, 0f);
		GameObject.Find("BlueCustomizePanel").transform.localPosition = new Vector3(0f, 1200f, 0f);
		foreach (var n in new[] { "goalSprite", "autSprite" }) GameObject.Find(n).transform.localScale = Vector3.zero;

		// The scripts that the others find by name.
		GameObject.Find("MainMenuButtonsPanel").AddComponent<MainMenuScript>();
		With<PlayerButtonControls>("ControlButtonsPanel");
		With<EveryplayRecButtons>("Everyplay");

		var plugins = Make("PluginDeposu");
		plugins.AddComponent<adsManager>();
		plugins.AddComponent<Player_AI>();
		var ads = plugins.AddComponent<selnonia_ads>();
		ads.AdsUnitInGamePanel = GameObject.Find("AdsUnitInGamePanel");
		ads.AdsUnitInGame = GameObject.Find("AdsUnitInGame");

		var api = With<ApiClass_>("ApiClass");
		api.okButtonRed = GameObject.Find("okButtonRed");
		api.okButtonGreen = GameObject.Find("okButtonGreen");
		api.connectServerLabel = GameObject.Find("connectServerLabel");
		api.connecttedServerLabel = GameObject.Find("connecttedServerLabel");
		api.nicknameField = GameObject.Find("nicknameField");
		api.validBar = GameObject.Find("validBar");
		api.validLabel = GameObject.Find("validLabel");
		api.okButtonGreen.SetActive(false);
		api.opponentName.Add("");
		api.opponentId.Add("");
		api.opponentId2.Add("");

		var main = Make("MainObj");
		var curves = (new AnimationCurve(), new AnimationCurve());
		var game = main.AddComponent<MainScript>();
		game._timeScale = 1f;
		(game.easeCurveIn, game.easeCurveOut) = curves;
		game.backButtons = All("backButton");
		game.blueScoreStatusLabel = All("blueScore blueScoreEnd");
		game.redScoreStatusLabel = All("redScore redScoreEnd");
		game.settingsButton = GameObject.Find("settingsButton");
		game.settingsButtonShadow = GameObject.Find("settingsButtonShadow");
		game._Top = top;
		game.blueKale = GameObject.Find("BlueKale");
		game.redKale = GameObject.Find("RedKale");
		var outfit = main.AddComponent<Customization>();
		(outfit.easeCurveIn, outfit.easeCurveOut) = curves;
		(outfit.hairs, outfit.hairs_outlines) = (Sprites("hair", 4), Sprites("hairOutline", 4));
		(outfit.shirts, outfit.shirts_outlines) = (Sprites("shirt", 3), Sprites("shirtOutline", 3));
		outfit.shoes = Sprites("shoes", 3);
	}
}
