/*
 * Runs the game's first connection and nickname registration against a remote PHP endpoint, and
 * animates the UI panels around both. Start stores in PlayerPrefs whether the network is
 * reachable. startFake then sends an openGame request, creating and storing a random phone_id and
 * a derived hash on first launch. firstRegistration either calls connectFailed or starts the
 * connected animation chain, which ends in connectServerCheck choosing the register or login
 * screen. tryRegisterUsername leads through validUserNameTest to userNickNameRegistration, which
 * stores the returned user id. PlayerPrefs carries state between these steps and across launches,
 * and coroutines are started by name so they can be stopped by name.
 */
using System.Collections;
using System.Collections.Generic;

using System.IO;
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

public class ApiClass_ : MonoBehaviour {
	
	
	private string phone_id;
	private string hash;
	
	
	
	/// <summary>
	/// Update switches these two buttons every frame from the nickname text, so only one of them is
	/// active at a time.
	/// </summary>
	public GameObject okButtonRed;
	public GameObject okButtonGreen;
	public GameObject connectServerLabel;
	public GameObject connecttedServerLabel;
	public GameObject nicknameField;
	public GameObject validBar;
	public GameObject validLabel;
	
	private string userName;
	
	public bool isOnline ;
	
	/// <summary>
	/// Set by startFake on first launch, so connectServerCheck shows the register screen without
	/// looking at the stored user id.
	/// </summary>
	private bool doesRegisterRequired = false;
	
	/// <summary>
	/// getOpponentUsers writes these three parallel lists at index 0, so each list must already
	/// hold an element there.
	/// </summary>
	public List<string> opponentName = new List<string>();
	public List<string> opponentId  = new List<string>();
	public List<string> opponentId2  = new List<string>();
	
	
	
	
	/// <summary>
	/// spamFlag blocks repeat taps for 0.75 s through spamFlagChange. permissionFlag stays false
	/// while a registration is in flight and is set back only on the failure paths of
	/// userNickNameRegistration, so after a success tryRegisterUsername does nothing.
	/// </summary>
	private bool spamFlag = true;
	private bool permissionFlag = true;
	
	/// <summary>
	/// Keeps this object, and with it its running coroutines, alive across scene loads.
	/// </summary>
	void Awake(){
		DontDestroyOnLoad(this.gameObject);
	}
	
	
	IEnumerator spamFlagChange(){
		yield return new WaitForSeconds (0.75f);
		spamFlag = true;
	}
	
	/// <summary>
	/// Cycles the dots every 0.65 s and restarts itself by name, so it loops until
	/// connectedLabelChanger or connectFailed stops it by that name.
	/// </summary>
	IEnumerator connectLabelChanger(){
		connectServerLabel.GetComponent<UILabel>().text ="CONNECTING TO SERVER.  ";
		yield return new WaitForSeconds(0.65f);
		connectServerLabel.GetComponent<UILabel>().text = "CONNECTING TO SERVER.. ";
		yield return new WaitForSeconds(0.65f);
		connectServerLabel.GetComponent<UILabel>().text = "CONNECTING TO SERVER...";
		yield return new WaitForSeconds(0.65f);
		connectServerLabel.GetComponent<UILabel>().text = "CONNECTING TO SERVER   ";
		yield return new WaitForSeconds(0.65f);
		StartCoroutine("connectLabelChanger");
	}
	
	/// <summary>
	/// Started only after an openGame reply with status 1. After 1.5 s it stops the dots,
	/// crossfades to the connected label, fades the connecting panel and then hands over to
	/// connectServerCheck.
	/// </summary>
	IEnumerator connectedLabelChanger(){
		yield return new WaitForSeconds (1.5f);
		StopCoroutine("connectLabelChanger");
		TweenAlpha.Begin(connectServerLabel,0.15f,0f);
		yield return new WaitForSeconds (0.1f);
		TweenAlpha.Begin(connecttedServerLabel,0.15f,1f);
		yield return new WaitForSeconds (1.2f);
		TweenAlpha.Begin(GameObject.Find("ConnectingToserver"),0.3f,0f);
		yield return new WaitForSeconds (0.05f);
        StartCoroutine("connectServerCheck");
	}
	
	IEnumerator connectServerCheck(){
		yield return new WaitForSeconds (0.2f);
		if (doesRegisterRequired == true){
			TweenAlpha.Begin(GameObject.Find("RegisterScreen"),0.3f,1f);
		}else{

        // An empty stored user id means no nickname was ever registered, so the register screen is
        // shown again instead of the login screen.
        if (PlayerPrefs.GetString("myUserID")==string.Empty){
				
			TweenAlpha.Begin(GameObject.Find("RegisterScreen"),0.3f,1f);
        }else{
			TweenAlpha.Begin(GameObject.Find("LoggingScreen"),0.15f,1f);
			// Both run at once, and the second stops the first after 3.2 s.
			StartCoroutine("loginScreenChange");
			StartCoroutine("loginScreenChangeDone");
			
		}
		}
			
	}
	
	IEnumerator loginScreenChange(){
		GameObject g = GameObject.Find("ldslds");
		g.GetComponent<UILabel>().text ="LOGGING IN.  ";
		yield return new WaitForSeconds(0.65f);
		g.GetComponent<UILabel>().text = "LOGGING IN.. ";
		yield return new WaitForSeconds(0.65f);
		g.GetComponent<UILabel>().text = "LOGGING IN...";
		yield return new WaitForSeconds(0.65f);
		g.GetComponent<UILabel>().text = "LOGGING IN   ";
		yield return new WaitForSeconds(0.65f);
		StartCoroutine("loginScreenChange");
	}
	
	IEnumerator loginScreenChangeDone(){
		GameObject g = GameObject.Find("ldslds");
		yield return new WaitForSeconds (3.2f);
		StopCoroutine("loginScreenChange");
		g.GetComponent<UILabel>().text =" SUCCEDD!   ";
		yield return new WaitForSeconds(0.65f);
		g.GetComponent<UILabel>().text = " SUCCEDD!   ";
		yield return new WaitForSeconds(0.65f);
		
		
		TweenAlpha.Begin(GameObject.Find("LoggingScreen"),0.15f,0f);
		print("login done");
		
		// Opens the multiplayer menu only if Start found the network reachable.
		if (PlayerPrefs.GetString("netStatus_")== "NetVerified"){
			GameObject.Find("MainObj").GetComponent<MainScript>().MuliplayerMenuIn();
		}
	}
	
	/// <summary>
	/// Reached on a transport error, a reply of 5000 characters or more, or a status other than 1
	/// from openGame.
	/// </summary>
	void connectFailed(){
		StopCoroutine("connectLabelChanger");
		TweenAlpha.Begin(GameObject.Find("ConnectingToserver"),0.3f,0f);
		GameObject.Find("MainObj").GetComponent<MainScript>().firstconnectionErrorFirstIn();
	}
	
	void regButtonEnabled(){
		okButtonRed.SetActive(false);
		okButtonGreen.SetActive(true);
	}
	
	void regButtonDisabled(){
		okButtonGreen.SetActive(false);
		okButtonRed.SetActive(true);
	}
	
	
	/// <summary>
	/// Entry point for the register button. It is ignored while either flag is false.
	/// </summary>
	public void tryRegisterUsername(){
		if (spamFlag && permissionFlag){
		spamFlag = false;
		permissionFlag = false;
		StartCoroutine("spamFlagChange");
		StartCoroutine("validUserNameTest");}
		
		
	}
	
	IEnumerator successRegisterEnd(){
		yield return new WaitForSeconds (1f);
		TweenAlpha.Begin(GameObject.Find("RegisterScreen"),0.15f,0.0f);
		if (PlayerPrefs.GetString("netStatus_")== "NetVerified"){
			GameObject.Find("MainObj").GetComponent<MainScript>().MuliplayerMenuIn();
		}
	}
	
	
	IEnumerator checkingnum(){
		validLabel.GetComponent<UILabel>().text = "CHECKING.  ";
		yield return new WaitForSeconds(0.65f);
		validLabel.GetComponent<UILabel>().text = "CHECKING.. ";
		yield return new WaitForSeconds(0.65f);
		validLabel.GetComponent<UILabel>().text = "CHECKING...";
		yield return new WaitForSeconds(0.65f);
		validLabel.GetComponent<UILabel>().text = "CHECKING   ";
		yield return new WaitForSeconds(0.65f);
		StartCoroutine("checkingnum");
	}
	
	/// <summary>
	/// Shows the checking bar, waits a random 4–6 s and then sends the nickname with the stored
	/// hash. The bar fades 0.15 s later without waiting for the reply, and userNickNameRegistration
	/// stops the checking animation once the reply arrives.
	/// </summary>
	IEnumerator validUserNameTest(){
		
		TweenAlpha.Begin(validBar,0.15f,1f);
		StartCoroutine("checkingnum");
		yield return new WaitForSeconds (UnityEngine.Random.Range(4f,6f));
		WWW www2 = new WWW("http://203.0.113.10/arabaoyunu/import.php?saveName"+"&username="+WWW.EscapeURL(nicknameField.GetComponent<UILabel>().text)+"&hash="+PlayerPrefs.GetString("currentHash"));   
        // Logs the same URL with the hash masked.
        print("http://203.0.113.10/arabaoyunu/import.php?saveName"+"&username="+WWW.EscapeURL(nicknameField.GetComponent<UILabel>().text)+"&hash=***");
		StartCoroutine(userNickNameRegistration(www2));
		yield return new WaitForSeconds(0.15f);
		TweenAlpha.Begin(validBar,0.15f,0f);
	}
	
	
	
	/// <summary>
	/// Reachability is sampled only here. Later steps read the stored netStatus_ string, not the
	/// live network state.
	/// </summary>
	void Start () {
		if (Application.internetReachability != NetworkReachability.NotReachable){
			PlayerPrefs.SetString("netStatus_", "NetVerified");
		}else{
			PlayerPrefs.SetString("netStatus_", "NetNotVerified");
		}
	}
	
    public void startFake()
    {
	if (PlayerPrefs.GetString("netStatus_")== "NetVerified"){
		
		
		
		TweenAlpha.Begin(GameObject.Find("ConnectingToserver").gameObject,0.1f,1f);
		StartCoroutine("connectLabelChanger");
		
		userName = PlayerPrefs.GetString("myUserID");
		
		
		
		// firstTimeOpen reads 0 when it was never set, so a fresh install, or one after the
		// keypad-plus reset in Update, takes this branch. Any value other than 0 or 1 sends no
		// request at all.
		if (PlayerPrefs.GetInt("firstTimeOpen") == 0) {
			doesRegisterRequired = true;
			// The upper bound is exclusive, so the id is a six-digit number from 100000 to 999998.
			int randomNum = CryptoRandomRange(100000,999999);
			string hash1 = this.ComputeHash(randomNum.ToString());
			char[] charArray = randomNum.ToString().ToCharArray();
			System.Array.Reverse(charArray);
			// Starts as null, and appending a char to null yields just that char, so 504132
			// becomes 231405.
			string reversedString = null;
			
			for (int i = 0;i<charArray.Length;i++)
			{
				reversedString += charArray[i];// ex: 123 to 321
			}
			string hash2 = this.ComputeHash(reversedString); // create second hash using md5
			
			string hash3;
			
			hash3 = hash1 + hash2; // get all hash datas
			
			// Each MD5 hex string has 32 characters, so hash3 has 64. Substring(16,32) keeps
			// characters 16–47, which are the second half of hash1 followed by the first half of
			// hash2.
			string cutedHash = hash3.Substring(16,32);
			
			PlayerPrefs.SetString("phone_id", randomNum.ToString());
			PlayerPrefs.SetString("currentHash", cutedHash);
			
			WWW www = new WWW("http://203.0.113.10/arabaoyunu/import.php?openGame"+"&phone_id="+PlayerPrefs.GetString("phone_id")+"&hash="+PlayerPrefs.GetString("currentHash"));   
			StartCoroutine(firstRegistration(www));
			// Set as soon as the request is started, before any reply, so the next launch takes
			// the else branch whatever the outcome.
			PlayerPrefs.SetInt("firstTimeOpen",1);
			
		}else if (PlayerPrefs.GetInt("firstTimeOpen") == 1) {
			doesRegisterRequired = false;
			
			WWW www2 = new WWW("http://203.0.113.10/arabaoyunu/import.php?openGame"+"&phone_id="+PlayerPrefs.GetString("phone_id")+"&hash="+PlayerPrefs.GetString("currentHash"));   
			StartCoroutine(firstRegistration(www2));
			
		}
		
		
		
	}else{
		GameObject.Find("MainObj").GetComponent<MainScript>().firstconnectionErrorFirstIn();
	}
}
	
	
	//main functions
	
	IEnumerator firstRegistration(WWW www){
		yield return www;
		print("http://203.0.113.10/arabaoyunu/import.php?openGame"+"&phone_id="+PlayerPrefs.GetString("phone_id")+"&hash=***");
		// A reply of 5000 characters or more is handled like a network error.
		if (www.error == null && www.text.Length < 5000){
			var data = LitJson.JsonMapper.ToObject(www.text);
			
			if ((int)data["status"] == 1){
				print("giris onaylandi");
				StartCoroutine("connectedLabelChanger");
				
				// Sends the stored user id, which is empty until a nickname has been registered.
				WWW www2 = new WWW("http://203.0.113.10/arabaoyunu/import.php?getBoard&user_id="+PlayerPrefs.GetString("myUserID")+"&page="+1+"&hash="+PlayerPrefs.GetString("currentHash"));   
				StartCoroutine(leaderBoard(www2));
				
				
			}else{
				print("giris yaparken sorun oldu");
				connectFailed();
			}
		}else{
			connectFailed();
		}
	}
	
	/// <summary>
	/// On status 1 it stores the server's user_id and the typed nickname, shows success and loads
	/// the leaderboard. On any other status it reports the name as taken and allows another
	/// attempt. On a transport error or an oversized reply it only shows ERROR and allows another
	/// attempt.
	/// </summary>
	IEnumerator userNickNameRegistration(WWW www){
		yield return www;
		print(www.error);
		if (www.error == null && www.text.Length < 5000){
			var data = LitJson.JsonMapper.ToObject(www.text);
			print(data["status"].ToString());
			if ((int)data["status"] == 1){
				print("kayit onaylandi ve id = " + data["user_id"].ToString() );
				PlayerPrefs.SetString("myUserID",data["user_id"].ToString());
				PlayerPrefs.SetString("myUserNickName",nicknameField.GetComponent<UILabel>().text);
				StartCoroutine("successRegisterEnd");
				
				validLabel.GetComponent<UILabel>().text = "SUCCEED";
				
				GameObject.Find("statusregLabel_").gameObject.GetComponent<UILabel>().text = "Registration Succeed!";
				
				TweenColor.Begin(GameObject.Find("statusregLabel_"),0.1f,new Vector4(0f,1f,0f,1f));
				WWW www2 = new WWW("http://203.0.113.10/arabaoyunu/import.php?getBoard&user_id="+PlayerPrefs.GetString("myUserID")+"&page="+1+"&hash="+PlayerPrefs.GetString("currentHash"));   
				StartCoroutine(leaderBoard(www2));
				StopCoroutine("checkingnum");
				
				}else{
				print("kayıt olurken sorun oldu");
				StopCoroutine("checkingnum");
				validLabel.GetComponent<UILabel>().text = "ERROR";
				TweenColor.Begin(GameObject.Find("statusregLabel_"),0.1f,new Vector4(1f,0f,0f,1f));
				GameObject.Find("statusregLabel_").gameObject.GetComponent<UILabel>().text= "This username has already taken. Enter a different username.";
				permissionFlag = true;
				GameObject.Find("MainObj").GetComponent<MainScript>().connectionErrorFirstIn();
			}
		}else{
			StopCoroutine("checkingnum");
			validLabel.GetComponent<UILabel>().text = "ERROR";
			permissionFlag = true;
		}
	}
	
	IEnumerator startOnlineGameFunction(){
		yield return new WaitForEndOfFrame();
	}
	
	IEnumerator startBotGameFunction(){
		
		yield return new WaitForEndOfFrame();
	}
	
	/// <summary>
	/// Only logs whether the reply's status was 1. Transport errors and oversized replies are
	/// dropped silently.
	/// </summary>
	IEnumerator changeNickNameUser(WWW www){
		yield return www;
		if (www.error == null && www.text.Length < 5000){
			var data = LitJson.JsonMapper.ToObject(www.text);
			if ((int)data["status"] == 1){
				print("username degistirilme onaylandi");
			}else{
				print("username degistirirken sorun oldu");
			}
		}
	}
	
	IEnumerator mailRegister(WWW www){
		yield return www;
		if (www.error == null && www.text.Length < 5000){
			var data = LitJson.JsonMapper.ToObject(www.text);
			if ((int)data["status"] == 1){
				print("mail kaydi onaylandi");
			}else{
				print("mail kaydedilirken sorun oldu");
			}
		}
	}
	
	IEnumerator startGameApi(WWW www){
		yield return www;
		if (www.error == null && www.text.Length < 5000){
			var data = LitJson.JsonMapper.ToObject(www.text);
			if ((int)data["status"] == 1){
				print("oyun basladi!!");
			}else{
				print("oyun baslarken sorun olustu");
			}
		}
	}
	
	IEnumerator endGameApi(WWW www){
		yield return www;
		if (www.error == null && www.text.Length < 5000){
			var data = LitJson.JsonMapper.ToObject(www.text);
			if ((int)data["status"] == 1){
				print("oyun basarili sekilde bitti");
			}else{
				print("oyun biterken sorun olustu");
			}
		}
	}
	
	/// <summary>
	/// Reads the first row of users as [id, name] into index 0 of the three lists. opponentId2 gets
	/// the same id with a leading b.
	/// </summary>
	IEnumerator getOpponentUsers(WWW www){
		yield return www;
		if (www.error == null && www.text.Length < 5000){
			var data = LitJson.JsonMapper.ToObject(www.text);
			if ((int)data["status"] == 1){
				print("rakip oyuncu datalari geldi");
				opponentName[0] = data["users"][0][1].ToString();
				opponentId[0] = data["users"][0][0].ToString();
				opponentId2[0] = "b"+data["users"][0][0].ToString();
			}else{
				print("rakip oyuncu datalari gelirken sorun oldu");
			}
		}
	}
	
	IEnumerator testdatapost(WWW www){
		yield return www;
		if (www.error == null && www.text.Length < 5000){
			var data = LitJson.JsonMapper.ToObject(www.text);
			if ((int)data["status"] == 1){
				print("data yollandi");
			}else{
				print("data yollanirken fail");
			}
		}
	}
	
	/// <summary>
	/// Expects at least seven rows in users, each with the nickname at index 1 and the score at
	/// index 2, and writes them into labels nick1–nick7 and puan1–puan7.
	/// </summary>
	IEnumerator leaderBoard(WWW www){
		yield return www;
		if (www.error == null && www.text.Length < 5000){
			var data = LitJson.JsonMapper.ToObject(www.text);
			if ((int)data["status"] == 1){
				
				print("leaderboard geldi");
				GameObject.Find("nick1").GetComponent<UILabel>().text =data["users"][0][1].ToString();
				GameObject.Find("puan1").GetComponent<UILabel>().text =data["users"][0][2].ToString();
				GameObject.Find("nick2").GetComponent<UILabel>().text =data["users"][1][1].ToString();
				GameObject.Find("puan2").GetComponent<UILabel>().text =data["users"][1][2].ToString();
				GameObject.Find("nick3").GetComponent<UILabel>().text =data["users"][2][1].ToString();
				GameObject.Find("puan3").GetComponent<UILabel>().text =data["users"][2][2].ToString();
				GameObject.Find("nick4").GetComponent<UILabel>().text =data["users"][3][1].ToString();
				GameObject.Find("puan4").GetComponent<UILabel>().text =data["users"][3][2].ToString();
				GameObject.Find("nick5").GetComponent<UILabel>().text =data["users"][4][1].ToString();
				GameObject.Find("puan5").GetComponent<UILabel>().text =data["users"][4][2].ToString();
				GameObject.Find("nick6").GetComponent<UILabel>().text =data["users"][5][1].ToString();
				GameObject.Find("puan6").GetComponent<UILabel>().text =data["users"][5][2].ToString();
				GameObject.Find("nick7").GetComponent<UILabel>().text =data["users"][6][1].ToString();
				GameObject.Find("puan7").GetComponent<UILabel>().text =data["users"][6][2].ToString();
				
				
				
				
				}else{
				print("leaderboard gelirken fail");
			}
		}
	}
	
	
	/// <summary>
	/// Uses rejection sampling: draws at or above limit, the largest multiple of range that fits in
	/// a uint, are redrawn, so value % range is uniform. For (100000, 999999) range is 899999, and
	/// results run from 100000 to 999998.
	/// </summary>
	private static int CryptoRandomRange(int minInclusive, int maxExclusive)
	{
		uint range = (uint)(maxExclusive - minInclusive);
		uint limit = uint.MaxValue - (uint.MaxValue % range);
		byte[] buffer = new byte[4];
		uint value;
		RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
		do {
			rng.GetBytes(buffer);
			value = BitConverter.ToUInt32(buffer, 0);
		} while (value >= limit);
		rng.Dispose();
		return (int)(minInclusive + value % range);
	}
	
	public string ComputeHash(string s) // normal text to md5 encoding
	{
		MD5 md5 = MD5.Create();
		byte[] hashBytes;
		hashBytes = md5.ComputeHash(UTF8Encoding.Default.GetBytes(s));
		md5.Dispose();
		StringBuilder builder = new StringBuilder();
		
		for (int i = 0; i < hashBytes.Length; i++)
		{
			// Each byte becomes two lowercase hex digits, so the 16-byte digest gives a
			// 32-character string.
			builder.Append(hashBytes[i].ToString("x2"));
		}
		return builder.ToString();
	}
	
	
	
	
	
	/// <summary>
	/// The register button stays red while the nickname label is empty or still shows its prompt
	/// text.
	/// </summary>
	void Update() {
		if (nicknameField.GetComponent<UILabel>().text == string.Empty || nicknameField.GetComponent<UILabel>().text == "Enter a Nickname"){
			regButtonDisabled();
		}else{
			regButtonEnabled();
		}
		
		// The R key requests the opponent list.
		if (Input.GetKeyDown(KeyCode.R))
		{
			WWW www2 = new WWW("http://203.0.113.10/arabaoyunu/import.php?getUsers"+"&hash="+PlayerPrefs.GetString("currentHash"));   
			StartCoroutine(getOpponentUsers(www2));
			
			
		}
		
		// Clearing every key resets firstTimeOpen, phone_id, currentHash and myUserID, so the next
		// startFake runs as a new device.
		if (Input.GetKeyDown(KeyCode.KeypadPlus))
		{
			PlayerPrefs.DeleteAll();
			
		}
		
		
		
	}
}
