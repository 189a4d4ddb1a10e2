/*
 * Runs the game's menu, pause, settings and scoring flow from a single component that the scene's
 * UI buttons and other scripts call into. Start resets the flags and starts startInit, which
 * applies the saved PlayerPrefs toggles. Update lays out the field every frame and sends each
 * Escape press to whichever panel is open. A goal goes through redGoal_InFunction or
 * blueGoal_InFunction, which update the score labels, slow time, and then either open the win
 * panel or start the next round. A next round resets the players, places the ball near one team,
 * restarts the Player_AI and, when replays are on, restarts the Everyplay recording.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Much of the scene is found with GameObject.Find by exact object name, so renaming any scene
/// object referenced here breaks the calls that use it.
/// </summary>
public class MainScript : MonoBehaviour {

	/// <summary>
	/// The three mode flags below are cleared only by resetAllVariablesForQuit; while all three are
	/// false, Update treats Escape as a request to quit the app.
	/// </summary>
	public bool _1player;
	public bool _2players;
	public bool _penaltymode;
	/// <summary>
	/// Mirrors the replaysToggleStatus pref (0 in the pref means true here) and gates every
	/// Everyplay recording, replay-button and watch call.
	/// </summary>
	public bool replayMode;
	/// <summary>
	/// Mirrors the twoButtonsToggleStatus pref (0 in the pref means false here); contiuneFunction
	/// uses it to pick which control overlay to fade back in.
	/// </summary>
	public bool oneButtonMode;
	/// <summary>
	/// When true, goalThreshold is 500 and the goal coroutines neither play the end or goal sounds
	/// nor end the game or start the next round.
	/// </summary>
	public bool endlessMode;
	/// <summary>
	/// Set false for 2.3 seconds by goalFlagChanger; callers outside this class read it.
	/// </summary>
	public bool canGoal;
	/// <summary>
	/// Set false for 3.6 seconds by autFlagChanger.
	/// </summary>
	public bool canAutTrig;
	/// <summary>
	/// Set when a team reaches goalThreshold; while true, Escape neither pauses nor resumes.
	/// </summary>
	public bool gameEndFlag;
	public bool redCostimizeEnable;
	public bool blueCostimizeEnable;
	public bool cpuMode;
	/// <summary>
	/// Set true when the match-ending sound plays, which happens on the goal that brings a score up
	/// to goalThreshold.
	/// </summary>
	public bool macBittimi;

	/// <summary>
	/// The normal game speed; it is restored after pausing and after each slow-motion phase. It
	/// must be above zero, or every WaitForSeconds in this class, which counts scaled time, would
	/// never finish.
	/// </summary>
	public float _timeScale;

	public AnimationCurve easeCurveIn;
	public AnimationCurve easeCurveOut;
	
	public GameObject[] backButtons;
	public GameObject[] blueScoreStatusLabel;
	public GameObject[] redScoreStatusLabel;

	private float currentBackButtonPositionX;
	private float currentBackButtonShadowPositionX;
	/// <summary>
	/// Tracks which side the replay button leaves by after a goal; it flips on each goal and is not
	/// reset between matches.
	/// </summary>
	private bool everyPlayButtonOnRight;

	private bool stoppedFlag;
	private bool quitFlag;
	private bool settingsOpenFlag;
	/// <summary>
	/// True while a goal coroutine runs, so Escape cannot pause mid-celebration.
	/// </summary>
	private bool goalWidgetEnable;
	private bool playersUpdateReset;
	private bool multiplayerOpenFlag;
	private bool connectionErrorOpenFlag;
	private bool joinRoomFlag;
	private bool firstconnectionErrorOpenFlag;
	private bool areyousureexitPanel;

	public List<GameObject> handsArray = new List<GameObject>();

	private string multiLoggedin = string.Empty;

	#region widgetVariables
	/// <summary>
	/// The static positions below are only read in this class, to lay out the spawn points, side
	/// objects, ball savers and player spawn x values.
	/// </summary>
	public static float redKaleXPos;
	public static float saverTopPos;
	public static float saverRightPosX;
	public static float saverRightPosY;
	public static float blueKaleXPos;
	public static float saverLeftPosX;
	public static float saverLeftPosY;
	public GameObject _Top;
	public GameObject settingsButton;
	public GameObject settingsButtonShadow;
	public GameObject blueKale;
	public GameObject redKale;
	public int blueTeamScore;
	public int redTeamScore;
	public int goalThreshold;

	public int totalGoalCount;
	public int totalBoundCount;
	public int redTeamNearGoal;
	public int blueTeamNearGoal;
	public int redTeamTotalKick;
	public int blueTeamTotalKick;
	#endregion

	/// <summary>
	/// Waits 0.1 seconds, slides the object found by name to y -285 over 2 seconds, holds it there
	/// for 10 seconds, then slides it to y -440.
	/// </summary>
	IEnumerator musicByRoutin(){

		yield return new WaitForSeconds(0.1f);

		TweenPosition musicby = TweenPosition.Begin(GameObject.Find("musicByMelvira"), 2f, new Vector3(-11f, -285f, 0f));
		musicby.animationCurve = easeCurveIn;

		yield return new WaitForSeconds(10f);

		TweenPosition musicby2 = TweenPosition.Begin(GameObject.Find("musicByMelvira"), 2f, new Vector3(-11f, -440f, 0f));
		musicby2.animationCurve = easeCurveOut;

	}

	/// <summary>
	/// Started as a string-named coroutine; only the string form can be stopped with StopCoroutine
	/// by name.
	/// </summary>
	void Start () {

		StartCoroutine("musicByRoutin");

		// Keeps the device screen from dimming or locking while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		_1player = false;
		_2players = false;
		_penaltymode = false;
		oneButtonMode = false;
		replayMode = false;
		redCostimizeEnable = false;
		playersUpdateReset = false;
		blueCostimizeEnable = false;
		gameEndFlag = false;
		cpuMode = false;
		goalWidgetEnable = false;
		stoppedFlag = false;
		settingsOpenFlag = false;
		multiplayerOpenFlag = false;
		connectionErrorOpenFlag = false;
		// Forces the single-player value 0; stopFunction, the overlay fades and every Everyplay
		// call check this pref.
		PlayerPrefs.SetInt("isMultiplayer_",0);
		firstconnectionErrorOpenFlag = false;
		joinRoomFlag = false;
		macBittimi = false;
		areyousureexitPanel = false;
		
		quitFlag = false;
		canGoal = true;
		// The first goal sends the replay button off to the right.
		everyPlayButtonOnRight = true;
		canAutTrig = true;
		endlessMode = false;

		currentBackButtonPositionX = backButtons[0].gameObject.transform.localPosition.x;
		currentBackButtonShadowPositionX = settingsButtonShadow.gameObject.transform.localPosition.x;

		// StartCoroutine runs startInit up to its first yield right away; the rest runs 0.1 scaled
		// seconds later, after timeScale is set on the next line.
		StartCoroutine("startInit");

		Time.timeScale = _timeScale;
	}

	/// <summary>
	/// Full teardown for leaving a match. Unlike resetAllVariablesForStart it also clears the mode
	/// flags, cpuMode and the isMultiplayer_ pref, and moves the Kale objects, ball and players off
	/// the field through Kale_OutFunction.
	/// </summary>
	public void resetAllVariablesForQuit(){

		_1player = false;
		_2players = false;
		_penaltymode = false;
		canGoal = true;
		canAutTrig = true;
		goalWidgetEnable = false;
		gameEndFlag = false;
		quitFlag = false;
		redCostimizeEnable = false;
		blueCostimizeEnable = false;
		cpuMode = false;
		stoppedFlag = false;
		settingsOpenFlag = false;
		multiplayerOpenFlag = false;
		connectionErrorOpenFlag = false;
		PlayerPrefs.SetInt("isMultiplayer_",0);
		firstconnectionErrorOpenFlag = false;
		joinRoomFlag = false;
		macBittimi = false;
		areyousureexitPanel = false;

		blueTeamScore = 0;
		redTeamScore = 0;
		totalGoalCount = 0;
		totalBoundCount = 0;
		redTeamNearGoal = 0;
		blueTeamNearGoal = 0;
		redTeamTotalKick = 0;
		blueTeamTotalKick = 0;

		// Every label in each array is reset, so a score can be shown in any number of places.
		for(int i = 0 ; i < blueScoreStatusLabel.Length ; i++){
			blueScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text = "0";
		}

		for(int j = 0 ; j < redScoreStatusLabel.Length ; j++){
			redScoreStatusLabel[j].gameObject.GetComponent<UILabel>().text = "0";
		}

		Kale_OutFunction();

	}

	/// <summary>
	/// Resets the flags and counters for a rematch while keeping the chosen mode, cpuMode and the
	/// pieces on the field.
	/// </summary>
	public void resetAllVariablesForStart(){

		canGoal = true;
		canAutTrig = true;
		stoppedFlag = false;
		settingsOpenFlag = false;
		multiplayerOpenFlag = false;
		connectionErrorOpenFlag = false;
		firstconnectionErrorOpenFlag = false;
		joinRoomFlag = false;
		areyousureexitPanel = false;
		gameEndFlag = false;
		quitFlag = false;
		macBittimi = false;
		redCostimizeEnable = false;
		blueCostimizeEnable = false;
		goalWidgetEnable = false;

		blueTeamScore = 0;
		redTeamScore = 0;
		totalGoalCount = 0;
		totalBoundCount = 0;
		redTeamNearGoal = 0;
		blueTeamNearGoal = 0;
		redTeamTotalKick = 0;
		blueTeamTotalKick = 0;
		
		for(int i = 0 ; i < blueScoreStatusLabel.Length ; i++){
			blueScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text = "0";
		}
		
		for(int j = 0 ; j < redScoreStatusLabel.Length ; j++){
			redScoreStatusLabel[j].gameObject.GetComponent<UILabel>().text = "0";
		}

	}
	
	/// <summary>
	/// Reads the saved toggles and applies them to the audio sources, sprites and mode flags.
	/// PlayerPrefs.GetInt returns 0 for a missing key, so on the very first run firstStartStatus is
	/// 0.
	/// </summary>
	IEnumerator startInit(){
	
		yield return new WaitForSeconds(0.1f);
	
		if(PlayerPrefs.GetInt("firstStartStatus") == 0){
			// On the first run replays are saved as off (1) and one-button mode as on (1); music
			// and effects stay at 0, meaning on.
			PlayerPrefs.SetInt("twoButtonsToggleStatus", 1);
			PlayerPrefs.SetInt("replaysToggleStatus", 1);
			PlayerPrefs.SetInt("firstStartStatus", 1);
		}
	
		if(PlayerPrefs.GetInt("musicToggleStatus") == 0){
			GameObject.Find("musicSource").gameObject.GetComponent<AudioSource>().enabled = true;
		}
		else{
			GameObject.Find("musicSource").gameObject.GetComponent<AudioSource>().enabled = false;
			// The off look of a toggle sprite is alpha 0 and a larger scale; from a scale of 1 the
			// added 1 gives 2, matching the off state the toggle functions tween to.
			GameObject.Find("musicToggleSprite").gameObject.GetComponent<UISprite>().alpha = 0;
			GameObject.Find("musicToggleSprite").gameObject.transform.localScale += new Vector3(1f, 1f, 1f) ;
		}
	
		if(PlayerPrefs.GetInt("effectToggleStatus") == 0){
			GameObject.Find("effectSource").gameObject.GetComponent<AudioSource>().enabled = true;
			GameObject.Find("effectSourceBall").gameObject.GetComponent<AudioSource>().enabled = true;
		}
		else{
			GameObject.Find("effectSource").gameObject.GetComponent<AudioSource>().enabled = false;
			GameObject.Find("effectSourceBall").gameObject.GetComponent<AudioSource>().enabled = false;
			GameObject.Find("effectsToggleSprite").gameObject.GetComponent<UISprite>().alpha = 0;
			GameObject.Find("effectsToggleSprite").gameObject.transform.localScale += new Vector3(1f, 1f, 1f);
		}
		
		if(PlayerPrefs.GetInt("replaysToggleStatus") == 0){
			replayMode = true;
		}
		else{
			GameObject.Find("replaysToggleSprite").gameObject.GetComponent<UISprite>().alpha = 0;
			GameObject.Find("replaysToggleSprite").gameObject.transform.localScale += new Vector3(1f, 1f, 1f) ;
			replayMode = false;
		}
	
		if(PlayerPrefs.GetInt("twoButtonsToggleStatus") == 0){
			oneButtonMode = false;
		}
		else{
			GameObject.Find("twoButtonsToggleSprite").gameObject.GetComponent<UISprite>().alpha = 0;
			GameObject.Find("twoButtonsToggleSprite").gameObject.transform.localScale += new Vector3(1f, 1f, 1f);
			oneButtonMode = true;
		}
	
		// Update sets the same threshold every frame, so a later change to endlessMode also takes
		// effect.
		if(endlessMode){
			goalThreshold = 500;
		}
		else{
			goalThreshold = 5;
		}
	
	}
	
	public void playersReset(){
	
		StartCoroutine(playerresetupdatechanger());
	
	}
	
	/// <summary>
	/// The player moves run synchronously inside StartCoroutine before the yield, so the players
	/// are already at their spawn points when playersReset returns.
	/// </summary>
	IEnumerator playerresetupdatechanger(){
		
		_Top.GetComponent<goalScript>().redNearScore = 0;
		_Top.GetComponent<goalScript>().blueNearScore = 0;
		_Top.GetComponent<goalScript>().resetRound();
		
		GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().resetPlayerPhysicsValues();
		GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().resetPlayerPhysicsValues();
		GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().resetPlayerPhysicsValues();
		GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().resetPlayerPhysicsValues();
		// Worked case: with redKaleXPos 20, RedPlayer2 goes to x 15 and RedPlayer1 to 15 - 4.4 =
		// 10.6; with blueKaleXPos -20 the blue pair mirrors this at -15 and -10.6. The y and z
		// come from each player's spawn point object.
		GameObject.Find("RedPlayer2").gameObject.transform.position = new Vector3(redKaleXPos - 5f, GameObject.Find("RedPlayer2SpawnPoint").gameObject.transform.position.y, GameObject.Find("RedPlayer2SpawnPoint").gameObject.transform.position.z);
		GameObject.Find("RedPlayer1").gameObject.transform.position = new Vector3(GameObject.Find("RedPlayer2").gameObject.transform.position.x - 4.4f, GameObject.Find("RedPlayer1SpawnPoint").gameObject.transform.position.y, GameObject.Find("RedPlayer1SpawnPoint").gameObject.transform.position.z);
		GameObject.Find("BluePlayer2").gameObject.transform.position = new Vector3(blueKaleXPos + 5f, GameObject.Find("BluePlayer2SpawnPoint").gameObject.transform.position.y, GameObject.Find("BluePlayer2SpawnPoint").gameObject.transform.position.z);
		GameObject.Find("BluePlayer1").gameObject.transform.position = new Vector3(GameObject.Find("BluePlayer2").gameObject.transform.position.x + 4.4f, GameObject.Find("BluePlayer1SpawnPoint").gameObject.transform.position.y, GameObject.Find("BluePlayer1SpawnPoint").gameObject.transform.position.z);

		yield return new WaitForSeconds(0.05f);
		
	}
	
	/// <summary>
	/// Parks all four players at y 245, out of play, in the same left and right order as on the
	/// field.
	/// </summary>
	public void playersOut(){
		
		GameObject.Find("BluePlayer2").gameObject.transform.position = new Vector3(-26f, 245f, 0f);
		GameObject.Find("BluePlayer1").gameObject.transform.position = new Vector3(-12f, 245f, 0f);
		GameObject.Find("RedPlayer2").gameObject.transform.position = new Vector3(26f, 245f, 0f);
		GameObject.Find("RedPlayer1").gameObject.transform.position = new Vector3(12f, 245f, 0f);
		
	}

	
	void Update () {

		// While set, this pins the four players every frame: rotation, spin and velocity are all
		// zeroed.
		if(playersUpdateReset){
		
			GameObject.Find("RedPlayer2").gameObject.transform.eulerAngles = Vector3.zero;
			GameObject.Find("RedPlayer1").gameObject.transform.eulerAngles = Vector3.zero;
			GameObject.Find("BluePlayer2").gameObject.transform.eulerAngles = Vector3.zero;
			GameObject.Find("BluePlayer1").gameObject.transform.eulerAngles = Vector3.zero;

			GameObject.Find("RedPlayer2").gameObject.GetComponent<Rigidbody2D>().angularVelocity = 0f;
			GameObject.Find("RedPlayer1").gameObject.GetComponent<Rigidbody2D>().angularVelocity = 0f;
			GameObject.Find("BluePlayer2").gameObject.GetComponent<Rigidbody2D>().angularVelocity = 0f;
			GameObject.Find("BluePlayer1").gameObject.GetComponent<Rigidbody2D>().angularVelocity = 0f;
			
			GameObject.Find("RedPlayer2").gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			GameObject.Find("RedPlayer1").gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			GameObject.Find("BluePlayer2").gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			GameObject.Find("BluePlayer1").gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			
		}
	
		// With replays off the button colour is fully transparent (alpha 0), which hides it
		// without disabling it.
		if(replayMode){
			GameObject.Find("everyPlayOpenButton").gameObject.GetComponent<UISprite>().color = new Vector4(0f, 180f/255f, 253f/255f, 1f);
		}
		else{
			GameObject.Find("everyPlayOpenButton").gameObject.GetComponent<UISprite>().color = new Vector4(0f, 0f, 0f, 0f);
		}
	
		CameraExtensions.OrthographicBounds(Camera.main);
	
		// Only x follows the static positions; the spawn points keep their own y and z.
		GameObject.Find("RedKaleSpawnPoint").gameObject.transform.position = new Vector3(redKaleXPos, GameObject.Find("RedKaleSpawnPoint").gameObject.transform.position.y, GameObject.Find("RedKaleSpawnPoint").gameObject.transform.position.z);
		GameObject.Find("BlueKaleSpawnPoint").gameObject.transform.position = new Vector3(blueKaleXPos, GameObject.Find("BlueKaleSpawnPoint").gameObject.transform.position.y, GameObject.Find("BlueKaleSpawnPoint").gameObject.transform.position.z);
		GameObject.Find("saha_sol").gameObject.transform.position = new Vector3(blueKaleXPos + 6.2f, -8.01f, 0f);
		GameObject.Find("saha_sag").gameObject.transform.position = new Vector3(redKaleXPos - 6.2f, -8.01f, 0f);
		
		GameObject.Find("BallSaverTop").gameObject.transform.position = new Vector3(0f, saverTopPos, 0f);
		// The side savers take x from the static positions and sit 15.4 above their spawn point's
		// y.
		GameObject.Find("BallSaverRight").gameObject.transform.position = new Vector3((redKaleXPos) - 13.2505f, GameObject.Find("RedKaleSpawnPoint").gameObject.transform.position.y + 15.4f, GameObject.Find("RedKaleSpawnPoint").gameObject.transform.position.z);
		GameObject.Find("BallSaverLeft").gameObject.transform.position = new Vector3((blueKaleXPos) - 15f, GameObject.Find("BlueKaleSpawnPoint").gameObject.transform.position.y + 15.4f, GameObject.Find("BlueKaleSpawnPoint").gameObject.transform.position.z);

		if(_1player){
		
		}
	
		if(_2players){
		
		}
	
		if(_penaltymode){
		
		}

		// Only the first matching branch handles Escape, so the open panel highest in this chain
		// closes first; with no panel open, Escape quits from the menu or pauses in a match.
		if(redCostimizeEnable){

			if(Input.GetKeyDown(KeyCode.Escape)){
				gameObject.GetComponent<Customization>().RedCustomPanelOut();
			}
		}
		else if(blueCostimizeEnable){
			
			if(Input.GetKeyDown(KeyCode.Escape)){
				gameObject.GetComponent<Customization>().BlueCustomPanelOut();
			}
			
		}
		else if(settingsOpenFlag){
		
			if(Input.GetKeyDown(KeyCode.Escape)){
				settingsMenuOut();
			}

		}
		else if(multiplayerOpenFlag){
		
			if(Input.GetKeyDown(KeyCode.Escape)){
				MuliplayerMenuOut();
			}
		
		}
		else if(connectionErrorOpenFlag){
		
			if(Input.GetKeyDown(KeyCode.Escape)){
				connectionErrorFirstOut();
			}
		
		}
		else if(firstconnectionErrorOpenFlag){
		
			if(Input.GetKeyDown(KeyCode.Escape)){
				firstconnectionErrorFirstOut();
			}
		
		}
		else if(joinRoomFlag){
		
			if(Input.GetKeyDown(KeyCode.Escape)){
				openRoomsButtonOut();
			}
		
		}
		else if(areyousureexitPanel){
			
			if(Input.GetKeyDown(KeyCode.Escape)){
				areyousureexitButtonOut();
			}
			
		}
		else if(!_1player && !_2players && !_penaltymode){
		
			// The first Escape starts the quit countdown, which sets quitFlag before
			// StartCoroutine returns; a second Escape while the countdown runs quits the app.
			if(Input.GetKeyDown(KeyCode.Escape) && !quitFlag) {
				GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text = "3";
				StartCoroutine("quitFunction");
			}
			else if(Input.GetKeyDown(KeyCode.Escape) && quitFlag) {
				Application.Quit();
				Debug.Log("App quit");
			}
		
		}
		else if(_1player || _2players || _penaltymode){
		
			// Pause and resume are blocked while a goal is being shown and after the game has
			// ended.
			if(Input.GetKeyDown(KeyCode.Escape) && !stoppedFlag && !gameEndFlag && !goalWidgetEnable){
				stopFunction();
			}
			else if(Input.GetKeyDown(KeyCode.Escape) && stoppedFlag && !gameEndFlag && !goalWidgetEnable){
				contiuneFunction();
			}
		
		}
	
		// goalThreshold is reassigned every frame from endlessMode.
		if(endlessMode){
			goalThreshold = 500;
		}
		else{
			goalThreshold = 5;
		}
	
	}
	
	/// <summary>
	/// The fade methods below each tween one named control overlay's alpha over 0.1 seconds, to 1
	/// for In and to 0 for Out.
	/// </summary>
	public void multiplayer_red_onebuttonIn(){
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedoneButtonMode"),0.1f,1f);
	}
	public void multiplayer_red_twobuttonsIn(){
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedtwoButtonsMode"),0.1f,1f);
	}
	
	public void multiplayer_blue_onebuttonIn(){
		TweenAlpha.Begin(GameObject.Find("multiplayer_BlueoneButtonMode"),0.1f,1f);
	}
	public void multiplayer_blue_twobuttonsIn(){
		TweenAlpha.Begin(GameObject.Find("multiplayer_BluetwoButtonsMode"),0.1f,1f);
	}
	
	public void multiplayer_red_onebuttonOut(){
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedoneButtonMode"),0.1f,0f);
	}
	public void multiplayer_red_twobuttonsOut(){
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedtwoButtonsMode"),0.1f,0f);
	}
	
	public void multiplayer_blue_onebuttonOut(){
		TweenAlpha.Begin(GameObject.Find("multiplayer_BlueoneButtonMode"),0.1f,0f);
	}
	public void multiplayer_blue_twobuttonsOut(){
		TweenAlpha.Begin(GameObject.Find("multiplayer_BluetwoButtonsMode"),0.1f,0f);
	}
	
	/// <summary>
	/// Unlike the other In methods, this one fades in only when the isMultiplayer_ pref is 0.
	/// </summary>
	public void oneplayer_onebuttonIn(){
	
		if(PlayerPrefs.GetInt("isMultiplayer_") == 0){
			TweenAlpha.Begin(GameObject.Find("onePlayer_oneButtonMode"),0.1f,1f);
		}
	
	}
	public void oneplayer_onebuttonOut(){
		TweenAlpha.Begin(GameObject.Find("onePlayer_oneButtonMode"),0.1f,0f);
	}
	public void oneplayer_twobuttonsIn(){
		TweenAlpha.Begin(GameObject.Find("onePlayer_twoButtonsMode"),0.1f,1f);
	}
	public void oneplayer_twobuttonsOut(){
		TweenAlpha.Begin(GameObject.Find("onePlayer_twoButtonsMode"),0.1f,0f);
	}

	public void twoplayers_onebuttonIn(){
		TweenAlpha.Begin(GameObject.Find("twoPlayers_oneButtonMode"),0.1f,1f);
	}
	public void twoplayers_onebuttonOut(){
		TweenAlpha.Begin(GameObject.Find("twoPlayers_oneButtonMode"),0.1f,0f);
	}
	public void twoplayers_twobuttonsIn(){
		TweenAlpha.Begin(GameObject.Find("twoPlayers_TwoButtonsMode"),0.1f,1f);
	}
	public void twoplayers_twobuttonsOut(){
		TweenAlpha.Begin(GameObject.Find("twoPlayers_TwoButtonsMode"),0.1f,0f);
	}

	public void penaltyMode_oneButtonIn(){
		TweenAlpha.Begin(GameObject.Find("penaltyMode_oneButtonMode"),0.1f,1f);
	}
	public void penaltyMode_oneButtonOut(){
		TweenAlpha.Begin(GameObject.Find("penaltyMode_oneButtonMode"),0.1f,0f);
	}

	public void backButtonOutFunction(){

	}
	public void backButtonInFunction(){

	}

	public void updateMultiPanel(){


	}

	/// <summary>
	/// In single player this pauses the game; when isMultiplayer_ is 1 it opens the exit
	/// confirmation instead and time keeps running. Any other pref value does nothing.
	/// </summary>
	public void stopFunction(){

		print(PlayerPrefs.GetInt("isMultiplayer_"));
		
		if(PlayerPrefs.GetInt("isMultiplayer_") == 0){

			// timeScale 0 freezes physics and stops every WaitForSeconds in this class until
			// contiuneFunction or a menu return restores _timeScale.
			Time.timeScale = 0f;
			stoppedFlag = true;
			TweenAlpha.Begin(GameObject.Find("InGamePanel"), 0.4f, 1f);

			backButtonOutFunction();
		
			// All control overlays are faded out, whatever the mode, so none shows over the pause
			// panel.
			oneplayer_onebuttonOut();
			oneplayer_twobuttonsOut();
			twoplayers_onebuttonOut();
			twoplayers_twobuttonsOut();
			penaltyMode_oneButtonOut();

			multiplayer_red_onebuttonOut();
			multiplayer_red_twobuttonsOut();
			multiplayer_blue_onebuttonOut();
			multiplayer_blue_twobuttonsOut();

			// Slides resume, rematch and menu down to y 97, 0 and -100; contiuneFunction and
			// returnMenu_inGameWidgetsOutFunction send them back up to 537, 638 and 740.
			TweenPosition resume = TweenPosition.Begin(GameObject.Find("resumeButton"), 0.4f, new Vector3(0f, 97f, 0f));
			resume.animationCurve = easeCurveIn;
			TweenPosition rematch = TweenPosition.Begin(GameObject.Find("rematchButton"), 0.4f, new Vector3(0f, 0f, 0f));
			rematch.animationCurve = easeCurveIn;
			TweenPosition quit = TweenPosition.Begin(GameObject.Find("menuButton"), 0.4f, new Vector3(0f, -100f, 0f));
			quit.animationCurve = easeCurveIn;

		}
		else if(PlayerPrefs.GetInt("isMultiplayer_") == 1){
		
			areyousureexitButtonIn();
		
		}

	}

	/// <summary>
	/// Reverses stopFunction, then fades in only the overlay that matches the current mode and
	/// oneButtonMode; penalty mode always uses its single overlay.
	/// </summary>
	public void contiuneFunction(){

		Time.timeScale = _timeScale;
		stoppedFlag = false;
		TweenAlpha.Begin(GameObject.Find("InGamePanel"), 0.3f, 0f);

		backButtonInFunction();

		TweenPosition resume = TweenPosition.Begin(GameObject.Find("resumeButton"), 0.4f, new Vector3(0f, 537f, 0f));
		resume.animationCurve = easeCurveOut;
		TweenPosition rematch = TweenPosition.Begin(GameObject.Find("rematchButton"), 0.4f, new Vector3(0f, 638f, 0f));
		rematch.animationCurve = easeCurveOut;
		TweenPosition quit = TweenPosition.Begin(GameObject.Find("menuButton"), 0.4f, new Vector3(0f, 740f, 0f));
		quit.animationCurve = easeCurveOut;
		
		if(_1player && oneButtonMode){
			oneplayer_onebuttonIn();
		}
		else if(_1player && !oneButtonMode){
			oneplayer_twobuttonsIn();
		}
		
		if(_2players && oneButtonMode){
			twoplayers_onebuttonIn();
		}
		else if(_2players && !oneButtonMode){
			twoplayers_twobuttonsIn();
		}
		
		if(_penaltymode){
			penaltyMode_oneButtonIn();
		}

	}

	/// <summary>
	/// Restores time and hides the pause panel without touching any control overlay;
	/// returnMenuinGame hides those separately.
	/// </summary>
	public void returnMenu_inGameWidgetsOutFunction(){

		Time.timeScale = _timeScale;
		TweenAlpha.Begin(GameObject.Find("InGamePanel"), 0.35f, 0f);

		backButtonInFunction();

		TweenPosition back_resume = TweenPosition.Begin(GameObject.Find("resumeButton"), 0.4f, new Vector3(0f, 537f, 0f));
		back_resume.animationCurve = easeCurveOut;
		TweenPosition back_rematch = TweenPosition.Begin(GameObject.Find("rematchButton"), 0.4f, new Vector3(0f, 638f, 0f));
		back_rematch.animationCurve = easeCurveOut;
		TweenPosition back_quit = TweenPosition.Begin(GameObject.Find("menuButton"), 0.4f, new Vector3(0f, 740f, 0f));
		back_quit.animationCurve = easeCurveOut;

	}

	/// <summary>
	/// Leaves a match for the main menu: it shows an interstitial ad, starts the main menu
	/// tutorial, fades the menu in, hides every in-game widget and overlay, and fully resets the
	/// match state.
	/// </summary>
	public void returnMenuinGame(){

		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().showIntAd();
		
		GameObject.Find("MainMenuButtonsPanel").gameObject.GetComponent<MainMenuScript>().tutorialBasla();
		TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.55f, 1f);
		returnMenu_inGameWidgetsOutFunction();

		oneplayer_onebuttonOut();
		oneplayer_twobuttonsOut();
		twoplayers_onebuttonOut();
		twoplayers_twobuttonsOut();
		penaltyMode_oneButtonOut();

		multiplayer_red_onebuttonOut();
		multiplayer_red_twobuttonsOut();
		multiplayer_blue_onebuttonOut();
		multiplayer_blue_twobuttonsOut();
		
		// This reset also clears isMultiplayer_, so the recording check below always sees 0 on
		// this path.
		resetAllVariablesForQuit();
		
		if(replayMode && GameObject.Find("Everyplay") && Everyplay.IsRecording() && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}

	}

	public void faceShare(){
	
		GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().WatchGoal();
	
	}

	/// <summary>
	/// Resumes first so that timeScale and the pause buttons are restored before the new round
	/// starts.
	/// </summary>
	public void rematchButtonFunction_InGame(){
	
		contiuneFunction();
		newRound();
	
	}

	/// <summary>
	/// Requests the next interstitial ad and hides the win panel without returning to the menu.
	/// </summary>
	public void rematchButtonFunction_EndGame(){

		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
		whoWins_OutFunctionforRematch();
		backButtonInFunction();
		newRound();
	
	}
	
	/// <summary>
	/// When netStatus_ holds anything other than NetVerified, the network error panel is opened.
	/// </summary>
	public void findMatchRoom1(){
		
		if(PlayerPrefs.GetString("netStatus_") == "NetVerified"){
		

			
		}
		else{
			connectionErrorFirstIn();
		}
	
	}

	public void areyousureexitButtonIn(){
	
		areyousureexitPanel= true;
	
		TweenAlpha.Begin(GameObject.Find("areyousureexit"), 0.3f, 1f);
	
	}

	public void areyousureexitButtonOut(){
	
		areyousureexitPanel = false;
	
		TweenAlpha.Begin(GameObject.Find("areyousureexit"), 0.3f, 0f);
	
	}

	/// <summary>
	/// Without the NetVerified status this shows the network error panel, and the multiplayer menu
	/// stays open.
	/// </summary>
	public void openRoomsButtonIn(){
	
		if(PlayerPrefs.GetString("netStatus_") == "NetVerified"){
			MuliplayerMenuOut();
			joinRoomFlag = true;
			TweenAlpha.Begin(GameObject.Find("joinRoomPanel"), 0.3f, 1f);
		}
		else{
			connectionErrorFirstIn();
		}
	
	}
	
	/// <summary>
	/// Closing the join panel reopens the multiplayer menu, so Escape there steps back one panel at
	/// a time.
	/// </summary>
	public void openRoomsButtonOut(){
	
		MuliplayerMenuIn();
		joinRoomFlag = false;
		TweenAlpha.Begin(GameObject.Find("joinRoomPanel"), 0.3f, 0f);
	
	}

	public void quitInMultiplayerGame(){
	
	

	}

	public void firstconnectionErrorFirstIn(){
	
		firstconnectionErrorOpenFlag = true;
		TweenAlpha.Begin(GameObject.Find("firstnetworkErrorPanel"), 0.3f, 1f);

	}

	public void firstconnectionErrorFirstOut(){
	
		firstconnectionErrorOpenFlag = false;
		TweenAlpha.Begin(GameObject.Find("firstnetworkErrorPanel"), 0.3f, 0f);
	
	}

	public void connectionErrorFirstIn(){

		connectionErrorOpenFlag = true;
		TweenAlpha.Begin(GameObject.Find("networkErrorPanel"), 0.3f, 1f);

	}

	/// <summary>
	/// Reloads the first scene rather than fading the panel out, so Start runs again and every flag
	/// is reset.
	/// </summary>
	public void connectionErrorFirstOut(){

		Application.LoadLevel(0);

	}

	public void MuliplayerMenuIn(){

		multiplayerOpenFlag = true;
		TweenAlpha.Begin(GameObject.Find("MultiplayerPanel"), 0.3f, 1f);

	}

	public void MuliplayerMenuOut(){

		multiplayerOpenFlag = false;
		TweenAlpha.Begin(GameObject.Find("MultiplayerPanel"), 0.3f, 0f);

	}

	public void settingsMenuIn(){
		
		settingsOpenFlag = true;
		TweenAlpha.Begin(GameObject.Find("SettingsPanel"), 0.3f, 1f);
	}

	public void settingsMenuOut(){

		settingsOpenFlag = false;
		TweenAlpha.Begin(GameObject.Find("SettingsPanel"), 0.3f, 0f);
	}

	/// <summary>
	/// The pref convention is 0 for on; each toggle flips the pref, tweens the sprite to scale 2
	/// and alpha 0 for off (scale 1 and alpha 1 for on), and switches the matching audio source.
	/// </summary>
	public void musicToggleFunction(){
		
		if(PlayerPrefs.GetInt("musicToggleStatus") == 0){
			PlayerPrefs.SetInt("musicToggleStatus", 1);
			TweenScale.Begin(GameObject.Find("musicToggleSprite").gameObject, 0.1f, new Vector3(2f, 2f, 2f));
			TweenAlpha.Begin(GameObject.Find("musicToggleSprite").gameObject, 0.1f, 0f);
			GameObject.Find("musicSource").gameObject.GetComponent<AudioSource>().enabled = false;
		}
		else{
			PlayerPrefs.SetInt("musicToggleStatus", 0);
			TweenScale.Begin(GameObject.Find("musicToggleSprite").gameObject, 0.1f, new Vector3(1f, 1f, 1f));
			TweenAlpha.Begin(GameObject.Find("musicToggleSprite").gameObject, 0.1f, 1f);
			GameObject.Find("musicSource").gameObject.GetComponent<AudioSource>().enabled = true;
		}
	}

	public void effectToggleFunction(){
		
		if(PlayerPrefs.GetInt("effectToggleStatus") == 0){
			PlayerPrefs.SetInt("effectToggleStatus", 1);
			TweenScale.Begin(GameObject.Find("effectsToggleSprite").gameObject, 0.1f, new Vector3(2f, 2f, 2f));
			TweenAlpha.Begin(GameObject.Find("effectsToggleSprite").gameObject, 0.1f, 0f);
			// Effects are two audio sources, and both are switched together.
			GameObject.Find("effectSource").gameObject.GetComponent<AudioSource>().enabled = false;
			GameObject.Find("effectSourceBall").gameObject.GetComponent<AudioSource>().enabled = false;
		}
		else{
			PlayerPrefs.SetInt("effectToggleStatus", 0);
			TweenScale.Begin(GameObject.Find("effectsToggleSprite").gameObject, 0.1f, new Vector3(1f, 1f, 1f));
			TweenAlpha.Begin(GameObject.Find("effectsToggleSprite").gameObject, 0.1f, 1f);
			GameObject.Find("effectSource").gameObject.GetComponent<AudioSource>().enabled = true;
			GameObject.Find("effectSourceBall").gameObject.GetComponent<AudioSource>().enabled = true;
		}
	}

	/// <summary>
	/// Flipping the pref also flips replayMode right away, so the next goal or round uses the new
	/// setting.
	/// </summary>
	public void replaysToggleFunction(){
		
		if(PlayerPrefs.GetInt("replaysToggleStatus") == 0){
			PlayerPrefs.SetInt("replaysToggleStatus", 1);
			TweenScale.Begin(GameObject.Find("replaysToggleSprite").gameObject, 0.1f, new Vector3(2f, 2f, 2f));
			TweenAlpha.Begin(GameObject.Find("replaysToggleSprite").gameObject, 0.1f, 0f);
			replayMode = false;
		}
		else{
			PlayerPrefs.SetInt("replaysToggleStatus", 0);
			TweenScale.Begin(GameObject.Find("replaysToggleSprite").gameObject, 0.1f, new Vector3(1f, 1f, 1f));
			TweenAlpha.Begin(GameObject.Find("replaysToggleSprite").gameObject, 0.1f, 1f);
			replayMode = true;
		}
	}

	/// <summary>
	/// Pref value 1 means one-button mode; the overlay choice changes the next time
	/// contiuneFunction runs.
	/// </summary>
	public void twoButtonsToggleFunction(){
		
		if(PlayerPrefs.GetInt("twoButtonsToggleStatus") == 0){
			PlayerPrefs.SetInt("twoButtonsToggleStatus", 1);
			TweenScale.Begin(GameObject.Find("twoButtonsToggleSprite").gameObject, 0.1f, new Vector3(2f, 2f, 2f));
			TweenAlpha.Begin(GameObject.Find("twoButtonsToggleSprite").gameObject, 0.1f, 0f);
			oneButtonMode = true;
		}
		else{
			PlayerPrefs.SetInt("twoButtonsToggleStatus", 0);
			TweenScale.Begin(GameObject.Find("twoButtonsToggleSprite").gameObject, 0.1f, new Vector3(1f, 1f, 1f));
			TweenAlpha.Begin(GameObject.Find("twoButtonsToggleSprite").gameObject, 0.1f, 1f);
			oneButtonMode = false;
		}
	}

	/// <summary>
	/// The countdown lasts 1.4 + 2 + 2 + 1 = 6.4 scaled seconds, showing 2, 1 and 0 in turn; while
	/// it runs a second Escape quits, and when it ends quitFlag is cleared and the panel fades out.
	/// </summary>
	IEnumerator quitFunction(){
	
		TweenAlpha.Begin(GameObject.Find("quitPanel").gameObject, 0.3f, 1f);
		quitFlag = true;
		
		yield return new WaitForSeconds(1.4f);
		
		GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text = "2";
		
		yield return new WaitForSeconds(2f);
		
		GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text = "1";
		
		yield return new WaitForSeconds(2f);
		
		GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text = "0";
		
		yield return new WaitForSeconds(1f);
		
		quitFlag = false;
		TweenAlpha.Begin(GameObject.Find("quitPanel").gameObject, 0.35f, 0f);

	}
	
	/// <summary>
	/// Stopping by name works only because Update starts this coroutine with its string name.
	/// </summary>
	public void quitBackFunction(){
	
		StopCoroutine ("quitFunction");
		TweenAlpha.Begin(GameObject.Find("quitPanel").gameObject, 0.3f, 0f);
		quitFlag = false;
		Debug.Log("quit iptal edildi");

	}

	public void goalFlagChangerTrigger(){
	
		StartCoroutine(goalFlagChanger());
	
	}

	/// <summary>
	/// Each call starts its own coroutine, and none cancels another, so canGoal becomes true 2.3
	/// seconds after any call, even if a later call is still waiting.
	/// </summary>
	public IEnumerator goalFlagChanger(){
	
		canGoal = false;
		yield return new WaitForSeconds(2.3f);
		canGoal = true;
	
	}
	
	public void autFlagChangerTrigger(){
		
		StartCoroutine(autFlagChanger());
		
	}

	/// <summary>
	/// Works like goalFlagChanger, but with a 3.6-second window on canAutTrig.
	/// </summary>
	public IEnumerator autFlagChanger(){
	
		canAutTrig = false;
		yield return new WaitForSeconds(3.6f);
		canAutTrig = true;
	
	}

	public void blueWins_InFunction(){

		// The end screen runs at a quarter of the normal speed; for example, a _timeScale of 1
		// gives 0.25 until whoWins_OutFunction restores it.
		Time.timeScale = _timeScale/4;

		TweenAlpha.Begin(GameObject.Find("EndGamePanel").gameObject, 0.7f, 1f);
		// BlueWins drops to y 178 over 1 second, and the three end buttons slide to y -44, -144
		// and -244.
		TweenPosition blewins = TweenPosition.Begin(GameObject.Find("BlueWins"), 1f, new Vector3(0f, 178f, 0f));
		blewins.animationCurve = easeCurveIn;
		TweenPosition menuB = TweenPosition.Begin(GameObject.Find("menuButtonEndGame"), 0.9f, new Vector3(0f, -244f, 0f));
		menuB.animationCurve = easeCurveIn;
		TweenPosition rematchB = TweenPosition.Begin(GameObject.Find("rematchButtonEndGame"), 0.9f, new Vector3(0f, -44f, 0f));
		rematchB.animationCurve = easeCurveIn;
		TweenPosition fbscB = TweenPosition.Begin(GameObject.Find("fbShareButtonEndGame"), 0.9f, new Vector3(0f, -144f, 0f));
		fbscB.animationCurve = easeCurveIn;

		backButtonOutFunction();

	}

	public void redWins_InFunction(){

		Time.timeScale = _timeScale/4;

		TweenAlpha.Begin(GameObject.Find("EndGamePanel").gameObject, 0.7f, 1f);
		TweenPosition redwins = TweenPosition.Begin(GameObject.Find("RedWins"), 1f, new Vector3(0f, 178f, 0f));
		redwins.animationCurve = easeCurveIn;
		TweenPosition menuB = TweenPosition.Begin(GameObject.Find("menuButtonEndGame"), 0.9f, new Vector3(0f, -244f, 0f));
		menuB.animationCurve = easeCurveIn;
		TweenPosition rematchB = TweenPosition.Begin(GameObject.Find("rematchButtonEndGame"), 0.9f, new Vector3(0f, -44f, 0f));
		rematchB.animationCurve = easeCurveIn;
		TweenPosition fbscB = TweenPosition.Begin(GameObject.Find("fbShareButtonEndGame"), 0.9f, new Vector3(0f, -144f, 0f));
		fbscB.animationCurve = easeCurveIn;
		
		backButtonOutFunction();

	}

	/// <summary>
	/// Restores time, slides both win labels and the end buttons back up to their off-screen y
	/// values, then runs the full return to the menu.
	/// </summary>
	public void whoWins_OutFunction(){

		Time.timeScale = _timeScale;

		TweenAlpha.Begin(GameObject.Find("EndGamePanel").gameObject, 0.3f, 0f);

		TweenPosition blewins = TweenPosition.Begin(GameObject.Find("BlueWins"), 0.4f, new Vector3(0f, 700f, 0f));
		blewins.animationCurve = easeCurveOut;
		TweenPosition redwins = TweenPosition.Begin(GameObject.Find("RedWins"), 0.4f, new Vector3(0f, 700f, 0f));
		redwins.animationCurve = easeCurveOut;
		TweenPosition menuB = TweenPosition.Begin(GameObject.Find("menuButtonEndGame"), 0.4f, new Vector3(0f, 803f, 0f));
		menuB.animationCurve = easeCurveOut;
		TweenPosition rematchB = TweenPosition.Begin(GameObject.Find("rematchButtonEndGame"), 0.4f, new Vector3(0f, 603f, 0f));
		rematchB.animationCurve = easeCurveOut;
		TweenPosition fbscB = TweenPosition.Begin(GameObject.Find("fbShareButtonEndGame"), 0.4f, new Vector3(0f, 701f, 0f));
		fbscB.animationCurve = easeCurveOut;

		returnMenuinGame();

		backButtonInFunction();
		
		if(replayMode && GameObject.Find("Everyplay") && Everyplay.IsRecording() && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
	}

	/// <summary>
	/// Same slide-out as whoWins_OutFunction, but it stays in the match;
	/// rematchButtonFunction_EndGame then calls newRound.
	/// </summary>
	public void whoWins_OutFunctionforRematch(){
		
		Time.timeScale = _timeScale;
		
		TweenAlpha.Begin(GameObject.Find("EndGamePanel").gameObject, 0.3f, 0f);
		
		TweenPosition blewins = TweenPosition.Begin(GameObject.Find("BlueWins"), 0.4f, new Vector3(0f, 700f, 0f));
		blewins.animationCurve = easeCurveOut;
		TweenPosition redwins = TweenPosition.Begin(GameObject.Find("RedWins"), 0.4f, new Vector3(0f, 700f, 0f));
		redwins.animationCurve = easeCurveOut;
		TweenPosition menuB = TweenPosition.Begin(GameObject.Find("menuButtonEndGame"), 0.4f, new Vector3(0f, 803f, 0f));
		menuB.animationCurve = easeCurveOut;
		TweenPosition rematchB = TweenPosition.Begin(GameObject.Find("rematchButtonEndGame"), 0.4f, new Vector3(0f, 603f, 0f));
		rematchB.animationCurve = easeCurveOut;
		TweenPosition fbscB = TweenPosition.Begin(GameObject.Find("fbShareButtonEndGame"), 0.4f, new Vector3(0f, 701f, 0f));
		fbscB.animationCurve = easeCurveOut;

		backButtonInFunction();
		
	}

	/// <summary>
	/// Places the ball for blue's kick-off. The 0.1-second wait runs after playersReset has already
	/// moved BluePlayer1, so the ball lands 1.45 to its right at y 1.3 (x -9.15 in the worked case
	/// above).
	/// </summary>
	public IEnumerator topResetforBlue(){

		_Top.gameObject.GetComponent<ballStart>().xhandler = false;
		yield return new WaitForSeconds(0.1f);
		_Top.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
		_Top.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		_Top.gameObject.transform.eulerAngles = Vector3.zero;
		// The fade is stopped before it is started, so any fade already running begins again.
		_Top.gameObject.GetComponent<ballStart>().stopFade();
		_Top.gameObject.GetComponent<ballStart>().startFade();

		GameObject.Find("Top").gameObject.transform.position = new Vector3(GameObject.Find("BluePlayer1").gameObject.transform.position.x + 1.45f, 1.3f, 0.0f);
	
	}

	/// <summary>
	/// Red's version puts the ball 1.45 to the left of RedPlayer1 (x 9.15 in the worked case
	/// above).
	/// </summary>
	public IEnumerator topResetforRed(){
		
		_Top.gameObject.GetComponent<ballStart>().xhandler = false;
		yield return new WaitForSeconds(0.1f);
		_Top.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
		_Top.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		_Top.gameObject.transform.eulerAngles = Vector3.zero;
		_Top.gameObject.GetComponent<ballStart>().stopFade();
		_Top.gameObject.GetComponent<ballStart>().startFade();

		GameObject.Find("Top").gameObject.transform.position = new Vector3(GameObject.Find("RedPlayer1").gameObject.transform.position.x - 1.45f, 1.3f, 0.0f);
		
	}

	/// <summary>
	/// Puts both Kale objects on their spawn points, whose x Update keeps in line with the static
	/// positions.
	/// </summary>
	public void Kale_InFunction(){

		blueKale.gameObject.transform.position = GameObject.Find("BlueKaleSpawnPoint").gameObject.transform.position;
		redKale.gameObject.transform.position = GameObject.Find("RedKaleSpawnPoint").gameObject.transform.position;

	}
	/// <summary>
	/// Moves the Kale objects and the ball to their out points and parks the players, emptying the
	/// field.
	/// </summary>
	public void Kale_OutFunction(){
		blueKale.gameObject.transform.position = GameObject.Find("BlueKaleOutPoint").gameObject.transform.position;
		redKale.gameObject.transform.position = GameObject.Find("RedKaleOutPoint").gameObject.transform.position;
		_Top.gameObject.transform.position = GameObject.Find("BallOutPoint").gameObject.transform.position;

		playersOut();
	}

	/// <summary>
	/// Starts a fresh match in the current mode. It stops any recording, resets the counters,
	/// positions the players and places the ball for red, then starts a new recording. Unlike the
	/// nextRound methods, it restarts the AI without checking cpuMode.
	/// </summary>
	public void newRound(){
	
		if(replayMode && GameObject.Find("Everyplay") && Everyplay.IsRecording() && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}

		resetAllVariablesForStart();
		playersReset();
		StartCoroutine(topResetforRed());
		GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().resetVariables();
		// The AI coroutine is started on the Player_AI component itself, with a random delay
		// between 2.5 and 3.4 seconds.
		GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().StartCoroutine("startDelay", UnityEngine.Random.Range(2.5f, 3.4f));
	
		// This start-recording check does not require IsRecording, because the recording was
		// stopped just above.
		if(replayMode && GameObject.Find("Everyplay") && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StartRecording();
		}
	}

	/// <summary>
	/// Starts the next round with red kicking off; the goal flow calls it after a blue goal, and so
	/// does redAut_InFunction.
	/// </summary>
	public void nextRoundforRed(){

		if(cpuMode){
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().resetVariables();
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().StartCoroutine("startDelay", UnityEngine.Random.Range(2.5f, 3.4f));
		}
	
		if(replayMode && GameObject.Find("Everyplay") && Everyplay.IsRecording() && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
		
		playersReset();
		StartCoroutine(topResetforRed());
		
		if(replayMode && GameObject.Find("Everyplay") && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StartRecording();
		}
	}

	public void nextRoundforBlue(){

		// Blue kick-offs use a fixed 2-second AI delay instead of a random one.
		if(cpuMode){
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().resetVariables();
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI>().StartCoroutine("startDelay", 2f);
		}
	
		if(replayMode && GameObject.Find("Everyplay") && Everyplay.IsRecording() && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
		
		playersReset();
		StartCoroutine(topResetforBlue());
		
		if(replayMode && GameObject.Find("Everyplay") && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StartRecording();
		}
	}

	public void watchGoal(){

		if(replayMode && GameObject.Find("Everyplay") && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().WatchGoal();
		}
	
	}
	
	public void openEveryPlay(){
		
		if(replayMode && GameObject.Find("Everyplay") && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().OpenEveryPlayPanel();
		}
	}

	/// <summary>
	/// Shows red's goal and decides what follows. The sound choice is made before the increment:
	/// with goalThreshold 5, a score of 4 gives 4 + 1 == 5, so the end sound plays and macBittimi
	/// is set; any lower score plays the goal sound five times. Endless mode plays neither sound.
	/// </summary>
	public IEnumerator redGoal_InFunction(){

		goalWidgetEnable = true;
		
		if(replayMode && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			TweenPosition clickToWatchIn = TweenPosition.Begin(GameObject.Find("replayButton"), 0.6f, new Vector3(0f, -250f, 0f));
			clickToWatchIn.animationCurve = easeCurveIn;
		}
		
		if(!endlessMode && redTeamScore+1 != goalThreshold){
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
		}
		else if(!endlessMode && redTeamScore+1 == goalThreshold){
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().MacBitti();
			macBittimi = true;
		}
		
		redTeamScore = redTeamScore + 1;
		// The new score is also saved to PlayerPrefs and written to every red score label.
		PlayerPrefs.SetInt("redScorePref", redTeamScore);
		totalGoalCount = totalGoalCount + 1;
		
		for(int i = 0 ; i < redScoreStatusLabel.Length ; i++){
			redScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text = redTeamScore.ToString();
		}

		backButtonOutFunction();

		// The celebration runs at quarter speed, and WaitForSeconds counts scaled time: with
		// _timeScale 1, the 1-second wait below lasts about 4 real seconds.
		Time.timeScale = _timeScale/4;

		GameObject.Find("goalSprite").gameObject.GetComponent<UISprite>().spriteName = "redGoal";
		TweenAlpha.Begin(GameObject.Find("GoalPanel").gameObject, 0.1f, 1f);
		TweenScale.Begin(GameObject.Find("goalSprite").gameObject, 0.2f, new Vector3(1f,1f,1f));
		
		yield return new WaitForSeconds(1f);
		
		TweenScale.Begin(GameObject.Find("goalSprite").gameObject, 0.2f, new Vector3(0f,0f,0f));
		TweenAlpha.Begin(GameObject.Find("GoalPanel").gameObject, 0.1f, 0f);
		
		if(replayMode && GameObject.Find("Everyplay") && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
		
		// The replay button leaves to the right and left in turn: right after the first goal, left
		// after the next, and so on.
		if(replayMode && everyPlayButtonOnRight && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			TweenPosition clickToWatchOut = TweenPosition.Begin(GameObject.Find("replayButton"), 0.6f, new Vector3(1200f, -250f, 0f));
			clickToWatchOut.animationCurve = easeCurveOut;
			everyPlayButtonOnRight = false;
		}
		else if(replayMode && !everyPlayButtonOnRight && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			TweenPosition clickToWatchOut = TweenPosition.Begin(GameObject.Find("replayButton"), 0.6f, new Vector3(-1200f, -250f, 0f));
			clickToWatchOut.animationCurve = easeCurveOut;
			everyPlayButtonOnRight = true;
		}
		
		yield return new WaitForSeconds(0.5f);
		
		backButtonInFunction();
		
		Time.timeScale = _timeScale;
		
		// On reaching the threshold the game ends: an ad is shown 0.05 seconds later, and
		// gameEndFlag blocks pausing. Otherwise blue kicks off next. In endless mode neither
		// happens here.
		if(!endlessMode){
			if(redTeamScore == goalThreshold){
				StartCoroutine(gameAndAdsinComing());
				gameEndFlag = true;
				redWins_InFunction();
			}
			else{
				nextRoundforBlue();
			}
		}

		// Cleared only after the next round or the win panel has started, so Escape cannot pause
		// during the transition.
		goalWidgetEnable = false;

		Debug.Log("red goal");

	}

	/// <summary>
	/// Mirrors redGoal_InFunction for blue: the same threshold check and quarter-speed celebration.
	/// The replay button slides over 0.85 seconds, and red kicks off next.
	/// </summary>
	public IEnumerator blueGoal_InFunction(){
	
		goalWidgetEnable = true;
	
		if(replayMode && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			TweenPosition clickToWatchIn = TweenPosition.Begin(GameObject.Find("replayButton"), 0.6f, new Vector3(0f, -250f, 0f));
			clickToWatchIn.animationCurve = easeCurveIn;
		}
	
		if(!endlessMode && blueTeamScore+1 != goalThreshold){
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().PlayBasket();
		}
		else if(!endlessMode && blueTeamScore+1 == goalThreshold){
			GameObject.Find("effectSourceBall").gameObject.GetComponent<effectControllerBall>().MacBitti();
			macBittimi = true;
		}
		
		blueTeamScore = blueTeamScore + 1;
		totalGoalCount = totalGoalCount + 1;
		PlayerPrefs.SetInt("blueScorePref", blueTeamScore);

		for(int i = 0 ; i < blueScoreStatusLabel.Length ; i++){
			blueScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text = blueTeamScore.ToString();
		}
		
		backButtonOutFunction();
		
		Time.timeScale = _timeScale/4;
	
		GameObject.Find("goalSprite").gameObject.GetComponent<UISprite>().spriteName = "blueGoal";
		TweenAlpha.Begin(GameObject.Find("GoalPanel").gameObject, 0.1f, 1f);
		TweenScale.Begin(GameObject.Find("goalSprite").gameObject, 0.2f, new Vector3(1f,1f,1f));

		yield return new WaitForSeconds(1f);
	
		TweenScale.Begin(GameObject.Find("goalSprite").gameObject, 0.2f, new Vector3(0f,0f,0f));
		TweenAlpha.Begin(GameObject.Find("GoalPanel").gameObject, 0.1f, 0f);
	
		if(replayMode && GameObject.Find("Everyplay") && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
	
		if(replayMode && everyPlayButtonOnRight && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			TweenPosition clickToWatchOut = TweenPosition.Begin(GameObject.Find("replayButton"), 0.85f, new Vector3(1200f, -250f, 0f));
			clickToWatchOut.animationCurve = easeCurveOut;
			everyPlayButtonOnRight = false;
		}
		else if(replayMode && !everyPlayButtonOnRight && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			TweenPosition clickToWatchOut = TweenPosition.Begin(GameObject.Find("replayButton"), 0.85f, new Vector3(-1200f, -250f, 0f));
			clickToWatchOut.animationCurve = easeCurveOut;
			everyPlayButtonOnRight = true;
		}

		yield return new WaitForSeconds(0.5f);

		backButtonInFunction();

		Time.timeScale = _timeScale;

		if(!endlessMode){
			if(blueTeamScore == goalThreshold){
				StartCoroutine(gameAndAdsinComing());
				gameEndFlag = true;
				blueWins_InFunction();
			}
			else{
				nextRoundforRed();
			}
		}
	
		goalWidgetEnable = false;
	
		Debug.Log("blue goal");
	
	}

	/// <summary>
	/// The short wait lets the win panel start before showing the interstitial ad.
	/// </summary>
	private IEnumerator gameAndAdsinComing() {
	
		yield return new WaitForSeconds (0.05f);
		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().showIntAd ();
		
	}

	/// <summary>
	/// Shows the red aut panel at normal speed for 1.8 seconds, waits 1.1 more, stops any recording
	/// and gives red the next kick-off; it counts toward totalBoundCount but not the score.
	/// </summary>
	public IEnumerator redAut_InFunction(){
	
		totalBoundCount = totalBoundCount + 1;
		backButtonOutFunction();

		GameObject.Find("autSprite").gameObject.GetComponent<UISprite>().spriteName = "redAut";
		TweenAlpha.Begin(GameObject.Find("AutPanel").gameObject, 0.1f, 1f);
		TweenScale.Begin(GameObject.Find("autSprite").gameObject, 0.2f, new Vector3(1f,1f,1f));

		yield return new WaitForSeconds(1.8f);

		TweenScale.Begin(GameObject.Find("autSprite").gameObject, 0.2f, new Vector3(0f,0f,0f));
		TweenAlpha.Begin(GameObject.Find("AutPanel").gameObject, 0.1f, 0f);
	
		yield return new WaitForSeconds(1.1f);
		
		if(replayMode && GameObject.Find("Everyplay") && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
	
		backButtonInFunction();
		nextRoundforRed();

	}
	
	/// <summary>
	/// Mirror of redAut_InFunction that gives blue the next kick-off.
	/// </summary>
	public IEnumerator blueAut_InFunction(){
	
		totalBoundCount = totalBoundCount + 1;
		backButtonOutFunction();
	
		GameObject.Find("autSprite").gameObject.GetComponent<UISprite>().spriteName = "blueAut";
		TweenAlpha.Begin(GameObject.Find("AutPanel").gameObject, 0.1f, 1f);
		TweenScale.Begin(GameObject.Find("autSprite").gameObject, 0.2f, new Vector3(1f,1f,1f));
	
		yield return new WaitForSeconds(1.8f);
	
		TweenScale.Begin(GameObject.Find("autSprite").gameObject, 0.2f, new Vector3(0f,0f,0f));
		TweenAlpha.Begin(GameObject.Find("AutPanel").gameObject, 0.1f, 0f);
		
		yield return new WaitForSeconds(1.1f);
		
		if(replayMode && GameObject.Find("Everyplay") && PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}	

		backButtonInFunction();
		nextRoundforBlue();

	}
	
}
