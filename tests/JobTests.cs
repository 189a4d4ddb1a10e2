// One test for each job of the game, through the scripts as level 0 joins them.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Built with no WWW_SERVER, so every WWW request fails at once with an error and
/// Application.internetReachability reports NotReachable.
/// </summary>
public class OfflineJobTests : Game {

	[Fact]
	public void Launch_AppliesSavedSettingsAndOutfitAndSlidesTheMusicCredit() {
		PlayerPrefs.SetInt("red1hair", 2);
		PlayerPrefs.SetInt("blue1shoes", 1);
		// A second launch is needed: the constructor already built level 0 before these two values
		// were saved, and the new run reads them back from the same prefs file.
		Launch();
		Do("wait 0.2");
		// With no saved settings the test expects one-button mode on and replays off, and the
		// Settings test later checks the opposite after toggling both.
		Assert.True(Main.oneButtonMode);
		Assert.False(Main.replayMode);
		Assert.Equal(0f, Alpha("twoButtonsToggleSprite"));
		Assert.Equal(-285f, Position("musicByMelvira").y);
		Assert.Equal("hair2", Get<SpriteRenderer>("RedPlayer2/Head/Hair").sprite.name);
		Assert.Equal("hair2", Get<SpriteRenderer>("DummyRedHair").sprite.name);
		Assert.Equal("shoes1", Get<SpriteRenderer>("BluePlayer1/LeftLeg/Shoe").sprite.name);
		Assert.Equal("NetNotVerified", PlayerPrefs.GetString("netStatus_"));
		// The query is lazy, so the 20 frames only run when Count is called on the next line;
		// exactly two distinct alpha values means the green square switches between two states
		// while those frames run.
		var blink = Enumerable.Range(0, 20).Select(_ => { Engine.Frame(); return Get<SpriteRenderer>("pixel_square_greenforstartred").color.a; }).Distinct();
		Assert.Equal(2, blink.Count());
		Do("wait 10");
		// The credit is expected to have moved from -285 to -440 after ten more seconds.
		Assert.Equal(-440f, Position("musicByMelvira").y);
	}

	[Fact]
	public void OnePlayer_PlacesTheMatchAndTheCpuKicksBlueAfterItsDelay() {
		// The short wait before the click comes first here as in OnePlayerMatch, and the last wait
		// is kept short so the ball's serve position can be checked before play moves it.
		Do("wait 0.2", "click MainMenuButtonsPanel onePlayerStart", "wait 0.2");
		Assert.True(Main._1player && Main.cpuMode);
		Assert.Equal(1f, Alpha("onePlayer_oneButtonMode"));
		Assert.Equal("0", Text("redScore"));
		Assert.Equal(Position("RedKaleSpawnPoint"), Position("RedKale"));
		Assert.Equal(MainScript.redKaleXPos - 5f, Position("RedPlayer2").x);
		// The ball is expected 1.45 to the left of RedPlayer1; the comparison uses three decimal
		// places because the positions are float sums.
		Assert.Equal(Position("RedPlayer1").x - 1.45f, Position("Top").x, 3);
		// For blue, 1100 is the resting leg motor and -1100 the kick, the reverse of red, as the
		// Space test shows; blue must still be resting 2.2 seconds after the start.
		Assert.Equal(1100f, LegMotor("BluePlayer1"));
		Do("wait 2.2");
		Assert.Equal(1100f, LegMotor("BluePlayer1"));
		// Any stops at the first frame where blue kicks, so at most 60 frames run after the
		// 2.2-second wait.
		var kicked = Enumerable.Range(0, 60).Any(_ => { Engine.Frame(); return LegMotor("BluePlayer1") == -1100f; });
		Assert.True(kicked);
		Assert.Equal(-1100f, LegMotor("RedPlayer1"));
		Do("click MainObj returnMenuinGame");
		// The offline run shows the interstitial with the built-in id; the online Ads test expects
		// the server's id instead.
		Assert.Contains("interstitial ca-app-pub-0000000000000000/0000000000 shown", Seen());
	}

	[Fact]
	public void TwoPlayers_StartsWithoutTheCpu() {
		Do("wait 0.2", "click MainMenuButtonsPanel twoPlayerStart", "wait 5");
		Assert.True(Main._2players);
		Assert.False(Main.cpuMode);
		Assert.Equal(1f, Alpha("twoPlayers_oneButtonMode"));
		Assert.Equal(0f, Alpha("MainMenuButtonsPanel"));
		// Blue's leg is still at rest five seconds into a two-player match, so no CPU kick has
		// moved it.
		Assert.Equal(1100f, LegMotor("BluePlayer1"));
		Assert.Equal(Position("BlueKaleSpawnPoint"), Position("BlueKale"));
	}

	[Fact]
	public void PenaltyMode_OpensAndGoesBackToTheMenu() {
		// No wait is needed before this click, unlike the match starts.
		Do("click MainMenuButtonsPanel penaltyMode");
		Assert.True(Main._penaltymode);
		Assert.Equal(1f, Alpha("penaltyMode_oneButtonMode"));
		Assert.Equal(0f, Alpha("MainMenuButtonsPanel"));
		Do("click MainMenuButtonsPanel turnToMainMenu");
		Assert.False(Main._penaltymode);
		Assert.Equal(1f, Alpha("MainMenuButtonsPanel"));
	}

	[Fact]
	public void KickAndJump_SpaceKicksBothTeamsAndJumpsWhoStandsOnTheGround() {
		// "stay" keeps the left ground check touching Ground, so RedPlayer1 counts as grounded
		// when Space is pressed.
		Do("wait 0.2", "click MainMenuButtonsPanel twoPlayerStart", "wait 1", "stay RedPlayer1/GroundCheckLeft Ground");
		Assert.True(Get<PlayerController>("RedPlayer1").leftOnGround);
		// Clearing the output here leaves only what the Space press printed for the check on the
		// sound line.
		Seen();
		Do("hold Space");
		// Space kicks both teams at once: red to 1100 and blue to -1100.
		Assert.Equal(1100f, LegMotor("RedPlayer1"));
		Assert.Equal(-1100f, LegMotor("BluePlayer1"));
		// The first hinge on the red player's own object is expected at -1540, checked to one
		// decimal place.
		Assert.Equal(-1540f, Get<PlayerController>("RedPlayer1").GetComponents<HingeJoint2D>()[0].motor.motorSpeed, 1);
		Assert.Equal(9f, Velocity("RedPlayer1").y, 3);
		// Only the grounded red player jumps; blue touches no ground, so its vertical velocity
		// stays 0.
		Assert.Equal(0f, Velocity("BluePlayer1").y);
		Assert.Contains("sound jump (effectSource)", Seen());
		Do("release Space");
		// Releasing Space puts both legs back at rest, each with its sign reversed from the kick.
		Assert.Equal(-1100f, LegMotor("RedPlayer1"));
		Assert.Equal(1100f, LegMotor("BluePlayer1"));
		Do("leave RedPlayer1/GroundCheckLeft Ground");
		Assert.False(Get<PlayerController>("RedPlayer1").leftOnGround);
	}

	[Fact]
	public void Ball_ServedByAPlayerInTheAir() {
		OnePlayerMatch();
		Assert.False(Get<Rigidbody2D>("Top").isKinematic);
		Do("hit Top RedPlayer1/Head");
		var v = Velocity("Top");
		// The ball's velocity is checked against ranges rather than exact values: leftward between
		// 8 and 9, upward between 7 and 11.5.
		Assert.InRange(v.x, -9f, -8f);
		Assert.InRange(v.y, 7f, 11.5f);
		Assert.Contains("sound ballSek1 (effectSourceBall)", Seen());
	}

	[Fact]
	public void Goal_SecondEntryScoresAndTheNextRoundBegins() {
		OnePlayerMatch();
		Seen();
		Do("enter Top blueGoalTrigger");
		// The first entry only raises blueNearScore; the score changes on the second entry.
		Assert.Equal(1, Get<goalScript>("Top").blueNearScore);
		Assert.Equal(0, Main.redTeamScore);
		Do("enter Top blueGoalTrigger");
		Assert.Equal(1, Main.redTeamScore);
		Assert.Equal("1", Text("redScoreEnd"));
		Assert.Equal(1, PlayerPrefs.GetInt("redScorePref"));
		Assert.Equal("redGoal", Get<UISprite>("goalSprite").spriteName);
		Assert.Equal(1f, Alpha("GoalPanel"));
		// Play runs at quarter speed while the goal panel is shown.
		Assert.Equal(0.25f, Time.timeScale);
		Assert.Contains("sound basket (effectSourceBall)", Seen());
		Do("wait 8");
		Assert.Equal(0f, Alpha("GoalPanel"));
		Assert.Equal(1f, Time.timeScale);
		// After the panel closes, the ball is expected 1.45 to the right of BluePlayer1 for the
		// next round, and the near-score count is back to 0.
		Assert.Equal(Position("BluePlayer1").x + 1.45f, Position("Top").x, 3);
		Assert.Equal(0, Get<goalScript>("Top").blueNearScore);
	}

	[Fact]
	public void OwnGoal_ShowsItsPanelAndStartsTheNextRound() {
		OnePlayerMatch();
		Do("enter Top redAutTrigger");
		// An own goal adds one to totalBoundCount and nothing to either score.
		Assert.Equal(1, Main.totalBoundCount);
		Assert.Equal("redAut", Get<UISprite>("autSprite").spriteName);
		Assert.Equal(1f, Alpha("AutPanel"));
		Do("enter Top blueAutTrigger");
		// The blue own-goal trigger, entered while the red own-goal panel is still up, does not
		// count again.
		Assert.Equal(1, Main.totalBoundCount);
		Do("wait 3");
		Assert.Equal(0f, Alpha("AutPanel"));
		// Three seconds later the panel is gone and the ball is back at red's serve position, 1.45
		// left of RedPlayer1.
		Assert.Equal(Position("RedPlayer1").x - 1.45f, Position("Top").x, 3);
		Assert.Equal(0, Main.redTeamScore + Main.blueTeamScore);
	}

	[Fact]
	public void MatchEnd_AtFiveShowsTheWinnerAndTheAdThenRematchOrMenu() {
		OnePlayerMatch();
		// Goal enters redGoalTrigger twice and waits 8 seconds, so each call adds one to blue;
		// four calls leave the match running.
		for (int i = 0; i < 4; i++) Goal("redGoalTrigger");
		Assert.False(Main.gameEndFlag);
		Assert.Equal("4", Text("blueScore"));
		Seen();
		Goal("redGoalTrigger");
		Assert.True(Main.gameEndFlag && Main.macBittimi);
		// The fifth goal ends the match: BlueWins is expected at y 178, the end panel shown, and
		// the ad and the end sound printed.
		Assert.Equal(178f, Position("BlueWins").y);
		Assert.Equal(1f, Alpha("EndGamePanel"));
		var seen = Seen();
		Assert.Contains("sound macBitti (effectSourceBall)", seen);
		Assert.Contains("interstitial ca-app-pub-0000000000000000/0000000000 shown", seen);
		// Entering the goal twice more after the end leaves blue at 5.
		Do("enter Top redGoalTrigger", "enter Top redGoalTrigger");
		Assert.Equal(5, Main.blueTeamScore);
		Do("click MainObj rematchButtonFunction_EndGame");
		Assert.Equal(0, Main.blueTeamScore);
		Assert.Equal("0", Text("blueScoreEnd"));
		Assert.Equal(0f, Alpha("EndGamePanel"));
		Assert.False(Main.gameEndFlag);
		Do("click MainObj whoWins_OutFunction");
		Assert.Equal(1f, Alpha("MainMenuButtonsPanel"));
		Assert.False(Main._1player);
	}

	[Fact]
	public void Pause_EscapeHoldsTimeAndResumes() {
		// Escape comes right after the start click, so the match is paused before the ball reaches
		// its serve position.
		Do("wait 0.2", "click MainMenuButtonsPanel onePlayerStart", "key Escape", "wait 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1f, Alpha("InGamePanel"));
		Assert.Equal(97f, Position("resumeButton").y);
		// After a second of pause the ball is still away from red's serve position, because time
		// is stopped.
		Assert.NotEqual(Position("RedPlayer1").x - 1.45f, Position("Top").x, 3);
		Do("key Escape", "wait 0.2");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, Alpha("InGamePanel"));
		// After resuming, 0.2 seconds are enough for the ball to reach red's serve spot.
		Assert.Equal(Position("RedPlayer1").x - 1.45f, Position("Top").x, 3);
		// A full goal is played, then the in-game rematch from the pause panel is expected to
		// restore normal time and clear red's score.
		Do("wait 2", "enter Top blueGoalTrigger", "enter Top blueGoalTrigger", "wait 8", "key Escape", "click MainObj rematchButtonFunction_InGame");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, Main.redTeamScore);
		Do("key Escape", "click MainObj returnMenuinGame");
		Assert.Equal(1f, Alpha("MainMenuButtonsPanel"));
		// Going back to the menu is expected to park the ball at BallOutPoint.
		Assert.Equal(Position("BallOutPoint"), Position("Top"));
	}

	[Fact]
	public void Settings_ToggledSavedAndAppliedAtTheNextLaunch() {
		Do("click MainObj settingsMenuIn");
		Assert.Equal(1f, Alpha("SettingsPanel"));
		Do("key Escape");
		Assert.Equal(0f, Alpha("SettingsPanel"));
		// Each toggle is flipped once and saved; only the music source is checked before the
		// relaunch.
		Do("click MainObj musicToggleFunction", "click MainObj effectToggleFunction", "click MainObj replaysToggleFunction", "click MainObj twoButtonsToggleFunction");
		Assert.False(Get<AudioSource>("musicSource").enabled);
		// The relaunch rereads the same prefs file, so every toggle must come back as it was
		// saved.
		Launch();
		Do("wait 0.2");
		Assert.False(Get<AudioSource>("musicSource").enabled);
		Assert.False(Get<AudioSource>("effectSourceBall").enabled);
		Assert.True(Main.replayMode);
		Assert.False(Main.oneButtonMode);
		Assert.Equal(0f, Alpha("musicToggleSprite"));
		Assert.Equal(1f, Alpha("twoButtonsToggleSprite"));
		Seen();
		// With effects off, neither a kick-button click nor a ball hit may print any sound line.
		Do("click ControlButtonsPanel oneplayerRed_twobuttonsmode1KickHold", "hit Top filedirekust");
		Assert.DoesNotContain("sound", Seen());
	}

	[Fact]
	public void Quit_SecondEscapeQuitsAndBackCancels() {
		Do("key Escape");
		// The first Escape opens the quit panel with a countdown at 3; after 1.5 seconds it reads
		// 2.
		Assert.Equal("3", Text("quittimercounter"));
		Assert.Equal(1f, Alpha("quitPanel"));
		Do("wait 1.5");
		Assert.Equal("2", Text("quittimercounter"));
		// Going back hides the panel and freezes the counter at 2 through the next six seconds.
		Do("click MainObj quitBackFunction", "wait 6");
		Assert.Equal("2", Text("quittimercounter"));
		Assert.Equal(0f, Alpha("quitPanel"));
		Assert.False(Application.hasQuit);
		// A countdown left to reach 0 only closes the panel; quitting needs two Escapes in a row.
		Do("key Escape", "wait 7");
		Assert.Equal("0", Text("quittimercounter"));
		Assert.Equal(0f, Alpha("quitPanel"));
		Do("key Escape", "key Escape");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void Customization_NextAndPreviousWrapAroundAndAreSaved() {
		Do("click MainObj RedCustomPanelIn");
		Assert.True(Main.redCostimizeEnable);
		// The red panel is expected at y 10 while open and at 1200 once Escape closes it.
		Assert.Equal(10f, Position("RedCustomizePanel").y);
		Do("click MainObj redHairChangeLeftButton");
		// From an empty prefs file, hair left is expected to give 3 and hair right from 3 to give
		// 0, so the choice wraps both ways.
		Assert.Equal(3, PlayerPrefs.GetInt("red1hair"));
		Assert.Equal("hair3", Get<SpriteRenderer>("RedPlayer1/Head/Hair").sprite.name);
		// A choice reaches both red players, the outline sprite and the dummy alike.
		Assert.Equal("hairOutline3", Get<SpriteRenderer>("RedPlayer2/Head/HairOutline").sprite.name);
		Do("click MainObj redHairChangeRightButton");
		Assert.Equal("hair0", Get<SpriteRenderer>("DummyRedHair").sprite.name);
		Do("click MainObj redShirtChangeRightButton", "click MainObj redShoesChangeLeftButton", "key Escape");
		Assert.False(Main.redCostimizeEnable);
		Assert.Equal(1200f, Position("RedCustomizePanel").y);
		Assert.Equal("shirt1", Get<SpriteRenderer>("REDCustomizeDummy").sprite.name);
		// The test expects shoes left from the start to give 2 and shirt right to give 1.
		Assert.Equal("shoes2", Get<SpriteRenderer>("RedPlayer2/RightLeg/Shoe").sprite.name);
		Do("click MainObj BlueCustomPanelIn", "click MainObj blueShirtChangeLeftButton", "click MainObj blueHairChangeRightButton", "key Escape");
		Assert.False(Main.blueCostimizeEnable);
		// The blue panel is closed by alpha rather than by position.
		Assert.Equal(0f, Alpha("BlueCustomizePanel"));
		Assert.Equal("shirt2", Get<SpriteRenderer>("BluePlayer2/Shirt").sprite.name);
		Assert.Equal("hair1", Get<SpriteRenderer>("DummyBlueHair").sprite.name);
		// Red's shirt keeps the red choice after the blue changes, so each team's outfit is kept
		// on its own.
		Assert.Equal("shirt1", Get<SpriteRenderer>("RedPlayer1/Shirt").sprite.name);
	}

	[Fact]
	public void Replays_RecordedEachRoundStoppedAtTheGoalAndWatched() {
		// Replays are toggled on before the match, since their default is off.
		Do("wait 0.2", "click MainObj replaysToggleFunction", "click MainMenuButtonsPanel onePlayerStart", "wait 2");
		Assert.True(Everyplay.IsRecording());
		Do("enter Top blueGoalTrigger", "enter Top blueGoalTrigger");
		// After the goal, the replay button is expected at (0, -250); 4.2 seconds later recording
		// has stopped and the button is moved to x 1200.
		Assert.Equal(-250f, Position("replayButton").y);
		Assert.Equal(0f, Position("replayButton").x);
		Do("wait 4.2");
		Assert.False(Everyplay.IsRecording());
		Assert.Equal(1200f, Position("replayButton").x);
		Seen();
		Do("click MainObj watchGoal", "click MainObj openEveryPlay");
		// The whole output is compared, so the two replay lines must come in this order and
		// nothing else may be printed.
		Assert.Equal("replay: playing the last recording\nreplay: panel shown\n", Seen());
		Do("wait 3");
		// Recording is expected to start again for the next round, and going back to the menu
		// stops it.
		Assert.True(Everyplay.IsRecording());
		Do("click MainObj returnMenuinGame");
		Assert.False(Everyplay.IsRecording());
	}

	[Fact]
	public void Puppet_PunchesJumpsAndIsKnockedOutByAHeadHit() {
		var left = Get<HingeJoint2D>("Puppet/LeftArm");
		Assert.Equal(100f, left.motor.motorSpeed);
		// With its left leg touching ground, a RightArrow press makes the puppet jump, swing the
		// left arm at 1000 and the right arm's Leg1 at -1000, and change its mouth.
		Do("hit Puppet/LeftLeg ground", "key RightArrow");
		Assert.True(Velocity("Puppet").y > 0f);
		Assert.Equal(1000f, left.motor.motorSpeed);
		Assert.Equal(-1000f, Get<HingeJoint2D>("Puppet/RightArm/Leg1").motor.motorSpeed);
		Assert.Equal("mouth1", Get<SpriteRenderer>("Puppet/Head/Mouth").sprite.name);
		Do("hold RightArrow");
		// Holding the key reverses the left arm to -1000 and drives the left arm's Leg1 at 900.
		Assert.Equal(-1000f, left.motor.motorSpeed);
		Assert.Equal(900f, Get<HingeJoint2D>("Puppet/LeftArm/Leg1").motor.motorSpeed);
		var body = Get<Rigidbody2D>("Puppet");
		Program.Find("Puppet").transform.eulerAngles = new Vector3(0f, 0f, 30f);
		Engine.Frame();
		// Tilted 30 degrees, the puppet is expected to turn back with negative angular velocity.
		Assert.True(body.angularVelocity < 0f);
		Do("hit Glove Puppet/Head");
		body.angularVelocity = 0f;
		Do("wait 0.5");
		// After a head hit by the glove, the angular velocity reset to zero stays zero for half a
		// second, and righting resumes after three more seconds.
		Assert.Equal(0f, body.angularVelocity);
		Do("wait 3");
		Assert.True(body.angularVelocity < 0f);
		Do("hit Feet ground");
		Assert.True(Get<CheckOnGorund>("Feet").OnGround);
		Do("unhit Feet ground");
		// The feet count as grounded only between the hit and the unhit with ground.
		Assert.False(Get<CheckOnGorund>("Feet").OnGround);
		Assert.Equal(0.1f, Program.Find("Top/TopShadow").transform.localPosition.y, 3);
	}
}

/// <summary>
/// Starts the shared server once through Server and points WWW_SERVER at it.
/// </summary>
public class OnlineJobTests : Game {
	public OnlineJobTests() : base(Server) {
	}

	[Fact]
	public void Online_RegistersLogsInAndShowsTheLeaderboard() {
		Do("click ApiClass startFake", "wait 6");
		Assert.Equal(1f, Alpha("RegisterScreen"));
		Assert.Equal(1f, Alpha("connecttedServerLabel"));
		Assert.False(Get<ApiClass_>("ApiClass").okButtonGreen.activeInHierarchy);
		// The nickname gets a free port number as a suffix so it is new on each run; the OK button
		// only appears once a nickname is typed.
		Do("type nicknameField Player" + FreePort(), "wait 0.1");
		Assert.True(Get<ApiClass_>("ApiClass").okButtonGreen.activeInHierarchy);
		// A free port that nothing listens on makes registration fail with ERROR; the real server
		// is then restored for the successful try.
		System.Environment.SetEnvironmentVariable("WWW_SERVER", "127.0.0.1:" + FreePort());
		Do("click ApiClass tryRegisterUsername", "wait 8");
		Assert.Equal("ERROR", Text("validLabel"));
		System.Environment.SetEnvironmentVariable("WWW_SERVER", Server);
		Do("click ApiClass tryRegisterUsername", "wait 8");
		Assert.Equal("SUCCEED", Text("validLabel"));
		Assert.Equal(0f, Alpha("RegisterScreen"));
		Assert.Equal(1f, Alpha("MultiplayerPanel"));
		Assert.NotEqual("", PlayerPrefs.GetString("myUserID"));
		Assert.Equal("Kaptan", Text("nick1"));
		Assert.Equal("420", Text("puan1"));
		Assert.NotEqual("-", Text("puan7"));
		// R is expected to fill the opponent lists with the first leaderboard entry.
		Do("key R");
		Assert.Equal("Kaptan", Get<ApiClass_>("ApiClass").opponentName[0]);
		Assert.Equal("b1", Get<ApiClass_>("ApiClass").opponentId2[0]);
		Do("click MainObj openRoomsButtonIn");
		Assert.Equal(1f, Alpha("joinRoomPanel"));
		Assert.Equal(0f, Alpha("MultiplayerPanel"));
		Do("key Escape");
		Assert.Equal(1f, Alpha("MultiplayerPanel"));

		// The second run keeps the prefs file with the saved user id, so the login screen appears
		// instead of registration.
		Launch();
		Do("click ApiClass startFake", "wait 6");
		Assert.Equal(0f, Alpha("RegisterScreen"));
		Assert.Equal(1f, Alpha("LoggingScreen"));
		Do("wait 5");
		Assert.Equal(0f, Alpha("LoggingScreen"));
		Assert.Equal(1f, Alpha("MultiplayerPanel"));
		// KeypadPlus is expected to clear the saved user id.
		Do("key KeypadPlus");
		Assert.Equal("", PlayerPrefs.GetString("myUserID"));
	}

	[Fact]
	public void Ads_InterstitialWithTheServedIdAndTheCrossPromotion() {
		Do("wait 0.1");
		Assert.Equal(1f, Alpha("AdsUnitInGamePanel"));
		Assert.Equal("landscape.png", Get<UITexture>("AdsUnitInGame").mainTexture.name);
		Assert.Equal(1, Get<UITexture>("AdsUnitInGame").mainTexture.width);
		Do("click PluginDeposu linkOpeningOnStore");
		// Application.OpenURL prints "open" and the URL, so the store link must appear in the
		// output on a line of its own.
		Assert.Contains("open market://details?id=com.example.dunkstreet\n", Seen());
		Assert.Equal(0f, Alpha("AdsUnitInGamePanel"));
		OnePlayerMatch();
		Do("click MainObj returnMenuinGame");
		Assert.Contains("interstitial ca-app-pub-1111111111111111/2222222222 shown", Seen());
	}
}
