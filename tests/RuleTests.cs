// The rules, branches and error paths that the jobs rest on.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit facts that drive the game through the command strings given to Do, the Engine calls and
/// direct Rigidbody2D edits, and then check velocities, renderer and collider state, panel alphas,
/// label text, saved preferences and the text returned by Seen. Each test class derives from Game,
/// which supplies the scene lookups (Get, Velocity, Alpha, Text) and the clock through "wait"
/// commands. Many tests first start a match with OnePlayerMatch or a menu click, because the ball
/// and player rules under test only act during a match. The order of commands inside each Do call
/// is the scenario being checked.
/// </summary>
public class BallRuleTests : Game {

	[Fact]
	public void GoalTriggers_ArmOneSideAtATimeAndTheMidlineDisarms() {
		// On the menu, before any match starts, two blue goal entries in a row must not arm the
		// blue side.
		Do("wait 0.2", "enter Top blueGoalTrigger", "enter Top blueGoalTrigger");
		Assert.Equal(0, Get<goalScript>("Top").blueNearScore);
		// Once a match is running, entering the red trigger clears the armed blue side, so at most
		// one side is armed at a time.
		Do("click MainMenuButtonsPanel twoPlayerStart", "wait 2", "enter Top blueGoalTrigger", "enter Top redGoalTrigger");
		Assert.Equal(0, Get<goalScript>("Top").blueNearScore);
		Assert.Equal(1, Get<goalScript>("Top").redNearScore);
		// Passing the midline disarms the red side, so this red entry only re-arms it and the blue
		// team does not score.
		Do("enter Top midresetter", "enter Top redGoalTrigger");
		Assert.Equal(0, Main.blueTeamScore);
		Do("enter Top redGoalTrigger");
		Assert.Equal(1, Main.blueTeamScore);
		// A second after the point, two blue entries in a row still give the red team no point.
		Do("wait 1", "enter Top blueGoalTrigger", "enter Top blueGoalTrigger");
		Assert.Equal(0, Main.redTeamScore);
	}

	[Fact]
	public void Serve_OnlyFromTheAirAndOnlyAsTheFirstTouch() {
		OnePlayerMatch();
		// With the ground check reporting ground, a touch by the player's leg must not serve, and
		// neither must a later head touch.
		Do("stay RedPlayer1/GroundCheckRight Ground", "hit Top RedPlayer1/LeftLeg");
		Assert.Equal(0f, Velocity("Top").x);
		Do("hit Top RedPlayer1/Head");
		Assert.Equal(0f, Velocity("Top").x);
		Do("enter Top redAutTrigger", "wait 5", "hit Top BluePlayer2/LeftArm");
		Assert.InRange(Velocity("Top").x, 8f, 9f);
		Do("enter Top blueAutTrigger", "wait 5");
		// Zeroing the velocity removes what is left of the last serve, so any x speed after the
		// next hit comes from that hit.
		Get<Rigidbody2D>("Top").velocity = new Vector2(0f, 0f);
		Do("hit Top aww", "hit Top BluePlayer2/Head");
		Assert.InRange(Velocity("Top").x, 8f, 9f);
		Do("enter Top blueAutTrigger", "wait 5");
		Get<Rigidbody2D>("Top").velocity = new Vector2(0f, 0f);
		// A ground touch before the head touch means the head touch is no longer the first touch,
		// so no serve happens.
		Do("hit Top Ground", "hit Top BluePlayer2/Head");
		Assert.Equal(0f, Velocity("Top").x);
	}

	[Fact]
	public void SpeedUps_ByBodyPartAndTeamThenCapped() {
		OnePlayerMatch();
		var ball = Get<Rigidbody2D>("Top");
		Do("hit Top Ground");
		ball.velocity = new Vector2(6f, 8f);
		Do("hit Top RedPlayer1/Head");
		// From (6, 8) a head hit must give (9, 11.5), the same velocity the left launcher gives
		// from rest.
		Assert.Equal(new Vector2(9f, 11.5f), ball.velocity);
		ball.velocity = new Vector2(2f, -2f);
		Do("hit Top RedPlayer2/RightArm");
		Assert.Equal(new Vector2(2f, -2f), ball.velocity);
		Do("hit Top RedPlayer1/RightArm");
		// The expected -4.9 is 2.45 times -2. The earlier RedPlayer2 arm hit must leave the
		// velocity unchanged.
		Assert.Equal(-4.9f, ball.velocity.y, 3);
		Do("hit Top BluePlayer2/LeftLeg");
		// The expected -8.575 is 1.75 times -4.9.
		Assert.Equal(-8.575f, ball.velocity.y, 3);
		ball.velocity = new Vector2(0f, -30f);
		Do("hit Top BallSaverLeft2_Left");
		// The expected -73.5 is 2.45 times -30.
		Assert.Equal(-73.5f, ball.velocity.y, 2);
	}

	[Fact]
	public void Sounds_HitGatedNetPostsAndTheHoop() {
		OnePlayerMatch();
		// Output logged so far is read and dropped, so the later Seen call is checked against the
		// steps in between.
		Seen();
		Program.Command("hit Top Ground");
		Engine.Collide(Program.Find("Top"), Program.Find("Ground"), true);
		Do("hit Top filedirekalt", "hit Top pota", "hit Top RedPlayer1/LeftArm");
		var seen = Seen();
		// The ground is hit twice, once by command and once by a direct collision, yet "ballSek1"
		// must appear exactly once.
		Assert.Single(seen.Split("ballSek1")[1..]);
		Assert.Contains("sound ip (effectSourceBall)", seen);
		Assert.Equal(6, seen.Split("sound potayaCarpma (effectSource)")[1..].Length);
		Assert.Contains("sound serve (effectSourceBall)", seen);
	}

	[Fact]
	public void Respawn_BlinksFrozenThenFree() {
		Do("wait 0.2", "click MainMenuButtonsPanel onePlayerStart", "wait 0.1");
		var ball = Get<Rigidbody2D>("Top");
		// Straight after a one-player start the ball is kinematic and blinks: hidden at 0.3 s,
		// visible at 0.5 s, and free by 1.9 s.
		Assert.True(ball.isKinematic);
		Do("wait 0.2");
		Assert.False(Get<SpriteRenderer>("Top").enabled);
		Assert.False(Get<SpriteRenderer>("Top/TopShadow").enabled);
		Do("wait 0.2");
		Assert.True(Get<SpriteRenderer>("Top").enabled);
		Do("wait 1.4");
		Assert.False(ball.isKinematic);
	}

	[Fact]
	public void Nudge_EveryFiveSecondsOnTheMenuOnly() {
		Do("wait 4.9");
		Assert.Equal(0f, Velocity("Top").y);
		Do("wait 0.2");
		// Nothing changes by 4.9 s; by 5.1 s the first nudge has left y at -2.
		Assert.Equal(-2f, Velocity("Top").y, 3);
		Get<Rigidbody2D>("Top").velocity = new Vector2(0f, 1f);
		Do("wait 5");
		// From y = 1, the next nudge five seconds later must give 3, a change of 2.
		Assert.Equal(3f, Velocity("Top").y, 3);
		Do("click MainMenuButtonsPanel twoPlayerStart", "wait 2");
		Get<Rigidbody2D>("Top").velocity = new Vector2(0f, 1f);
		Do("wait 5");
		// During a match no nudge happens, so y stays at 1.
		Assert.Equal(1f, Velocity("Top").y, 3);
	}

	[Fact]
	public void AreaEffector_SlowsOnlyTheBallOnceASecond() {
		var ball = Get<Rigidbody2D>("Top");
		ball.velocity = new Vector2(9f, 7.2f);
		Do("enter RedPlayer1 areaEffectorRight", "enter Top areaEffectorRight");
		// A player entering the effector first must not use it up. The ball's (9, 7.2) is divided
		// by 3.6, giving (2.5, 2).
		Assert.Equal(2.5f, ball.velocity.x, 3);
		Assert.Equal(2f, ball.velocity.y, 3);
		Do("enter Top areaEffectorRight");
		Assert.Equal(2.5f, ball.velocity.x, 3);
		Do("enter Top areaEffectorLeft");
		// The left effector has its own one-second gate, so it divides again: 2.5 / 3.6 ≈ 0.694.
		Assert.Equal(0.694f, ball.velocity.x, 3);
		Do("wait 1", "enter Top areaEffectorRight");
		// After one second the right effector acts again: 0.694 / 3.6 ≈ 0.193.
		Assert.Equal(0.193f, ball.velocity.x, 3);
	}

	[Fact]
	public void Launchers_PushTheBallOutAndRearmAfterASecond() {
		Do("hit shooterLeft Top");
		Assert.Equal(new Vector2(9f, 11.5f), Velocity("Top"));
		Assert.Equal(new Color(1f, 0f, 0f, 1f), Get<SpriteRenderer>("shooterLeft/New Sprite").color);
		Get<Rigidbody2D>("Top").velocity = new Vector2(0f, 0f);
		// While the sprite is red the launcher does not push again; it turns white after a second
		// and can push again.
		Do("hit shooterLeft Top");
		Assert.Equal(0f, Velocity("Top").x);
		Do("wait 1");
		Assert.Equal(new Color(1f, 1f, 1f, 1f), Get<SpriteRenderer>("shooterLeft/New Sprite").color);
		Do("hit shooterRight Top");
		Assert.Equal(-9f, Velocity("Top").x);
	}

	[Fact]
	public void Racket_IsAWallForOneFrame() {
		var racket = Get<PolygonCollider2D>("racket");
		Engine.Trigger(Program.Find("Top"), Program.Find("racket"), "OnTriggerEnter2D");
		// The ball entering turns the racket solid, and after a single frame it is a trigger
		// again.
		Assert.False(racket.isTrigger);
		Engine.Frame();
		Assert.True(racket.isTrigger);
		Engine.Trigger(Program.Find("RedPlayer1"), Program.Find("racket"), "OnTriggerEnter2D");
		// A player entering the racket does not turn it solid.
		Assert.True(racket.isTrigger);
	}
}

public class PlayerRuleTests : Game {

	[Fact]
	public void Jump_OnlyOnTheGroundWithItsCoolDown() {
		Do("stay RedPlayer1/GroundCheckLeft Ground");
		Seen();
		Do("click ControlButtonsPanel oneplayerRed_twobuttonsmode1KickHold", "click ControlButtonsPanel oneplayerRed_twobuttonsmode1KickHold");
		// Two clicks in one instant give one jump of 9 and one jump sound. After 0.1 s another
		// click adds 9 more, for 18.
		Assert.Equal(9f, Velocity("RedPlayer1").y, 3);
		Assert.Single(Seen().Split("sound jump")[1..]);
		Do("wait 0.1", "click ControlButtonsPanel oneplayerRed_twobuttonsmode1KickHold");
		Assert.Equal(18f, Velocity("RedPlayer1").y, 3);
		Do("click ControlButtonsPanel oneplayerRed_twobuttonsmode2KickHold");
		// RedPlayer2 has no ground contact, so its jump click does nothing.
		Assert.Equal(0f, Velocity("RedPlayer2").y);
	}

	[Fact]
	public void SelfRighting_OnlyOnTheGroundAndTheSpinIsLimited() {
		var body = Get<Rigidbody2D>("RedPlayer1");
		Program.Find("RedPlayer1").transform.eulerAngles = new Vector3(0f, 0f, 30f);
		Engine.Frame();
		// At a 30° tilt without ground contact no spin is applied; once grounded the spin is
		// negative.
		Assert.Equal(0f, body.angularVelocity);
		Do("stay RedPlayer1/GroundCheckRight Ground");
		Assert.True(body.angularVelocity < 0f);
		Program.Find("RedPlayer1").transform.eulerAngles = new Vector3(0f, 0f, 330f);
		body.angularVelocity = 0f;
		Engine.Frame();
		// An angle of 330° is handled as a tilt to the other side, so the spin is positive.
		Assert.True(body.angularVelocity > 0f);
		body.angularVelocity = 50f;
		Engine.Frame();
		// Spin is limited to the range -7 to 7 in a single frame.
		Assert.Equal(7f, body.angularVelocity);
		body.angularVelocity = -50f;
		Engine.Frame();
		Assert.Equal(-7f, body.angularVelocity);
	}
}

public class NetworkRuleTests : Game {

	[Fact]
	public void OfflineStart_ShowsTheFirstNetworkErrorAndSendsNothing() {
		Do("click ApiClass startFake", "wait 2");
		Assert.Equal(1f, Alpha("firstnetworkErrorPanel"));
		Assert.Equal(0f, Alpha("ConnectingToserver"));
		// Failing to reach the network must leave firstTimeOpen at 0 and the in-game ad panel
		// hidden.
		Assert.Equal(0, PlayerPrefs.GetInt("firstTimeOpen"));
		Assert.Equal(0f, Alpha("AdsUnitInGamePanel"));
		Do("key Escape");
		Assert.Equal(0f, Alpha("firstnetworkErrorPanel"));
		// After Escape hides the first error panel, looking for a match shows the general network
		// error panel.
		Do("click MainObj findMatchRoom1");
		Assert.Equal(1f, Alpha("networkErrorPanel"));
	}

	[Fact]
	public void ServerOutOfReach_ShowsTheFirstNetworkErrorAndKeepsTheDefaultAdUnit() {
		// The variable is set before Launch, so the relaunched game reads the address given here.
		Environment.SetEnvironmentVariable("WWW_SERVER", "127.0.0.1:" + FreePort());
		Launch();
		Do("click ApiClass startFake", "wait 2");
		Assert.Equal(1f, Alpha("firstnetworkErrorPanel"));
		Assert.Equal(0f, Alpha("ConnectingToserver"));
		Seen();
		Do("wait 2");
		// Two more seconds must pass without any CONNECTING output, so no retry happens.
		Assert.DoesNotContain("CONNECTING", Seen());
		Do("key Escape");
		OnePlayerMatch();
		Do("click MainObj returnMenuinGame");
		Assert.Contains("interstitial ca-app-pub-0000000000000000/0000000000 shown", Seen());
		Assert.Equal(0f, Alpha("AdsUnitInGamePanel"));
	}
}

public class TakenNicknameTests : Game {
	/// <summary>
	/// Passes Server to the Game constructor.
	/// </summary>
	public TakenNicknameTests() : base(Server) {
	}

	[Fact]
	public void TakenNickname_ShowsTheErrorAndEscapeReloadsTheLevel() {
		// The waits of 6 and 8 seconds give the start and the registration request time to finish.
		Do("click ApiClass startFake", "wait 6", "type nicknameField Kaptan", "click ApiClass tryRegisterUsername", "wait 8");
		Assert.Equal("ERROR", Text("validLabel"));
		Assert.Equal("This username has already taken. Enter a different username.", Text("statusregLabel_"));
		Assert.Equal(new Color(1f, 0f, 0f, 1f), Get<UILabel>("statusregLabel_").color);
		Assert.Equal(1f, Alpha("networkErrorPanel"));
		// A rejected name must leave myUserID empty.
		Assert.Equal("", PlayerPrefs.GetString("myUserID"));
		var before = Program.Find("MainObj");
		Do("key Escape");
		// Escape reloads the level, which is detected because the MainObj instance has changed and
		// the nickname field is back to its prompt.
		Assert.NotSame(before, Program.Find("MainObj"));
		Assert.Equal(0f, Alpha("networkErrorPanel"));
		Assert.Equal("Enter a Nickname", Text("nicknameField"));
	}
}
