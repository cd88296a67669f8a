/*
 * A menu button that shows a pressed texture while touched or clicked and, on release over it,
 * acts according to its GameObject name: load the game scene, open settings, or open a store page.
 * Touch input is read from the first touch on Android or iPhone, and mouse input only in the
 * Windows editor. Start also loads a shared sensitivity value and a best time in seconds, which it
 * shows in the label as hh:mm:ss. Every action shows an ad first.
 */
using UnityEngine;

public class ButtonTouch : MonoBehaviour {
	
	public Texture2D[] buttonTex;
	public AudioClip btnSound;
	
	/// <summary>
	/// Read once when the component is created; Update picks its input path from this value and
	/// does nothing on any other platform.
	/// </summary>
	RuntimePlatform platform = Application.platform;
	string soundState = string.Empty;
	
	private int control;
	
	private static int sensitivity=0;
	public UILabel bestTime;
	private int sec;
	private int min;
	private int hour;
	
	// Use this for initialization
	void Start () {	
		// sensitivity is static, so the value loaded here is shared by every ButtonTouch and written
		// back by saveValue.
		sensitivity= PlayerPrefs.GetInt ("sonsitivity",50);
		// The best time is stored as whole seconds; the default 0 shows as 00:00:00.
		int time = PlayerPrefs.GetInt("time",0);
		setTime(time);
		bestTime.text=formatTimePart(hour)+":"+formatTimePart(min)+":"+formatTimePart(sec);
	}
	
	
	// Update is called once per frame
	void Update () {
		if(platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer){
			if(Input.touchCount > 0){
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					if(guiTexture.HitTest(Input.GetTouch(0).position)){
						// buttonTex[1] is the pressed look and buttonTex[0] the normal look.
						guiTexture.texture = buttonTex[1];
 						if(guiTexture.name=="PositiveButton" ||guiTexture.name=="NegativeButton" )
            			{
							onTouchButton(guiTexture.name);
            			}
					}
    			}
				// While the finger is held down, the pressed look stays on, and sliding off the
				// button restores the normal look.
				if (Input.GetTouch(0).phase == TouchPhase.Moved ||Input.GetTouch(0).phase == TouchPhase.Stationary) {
					if(guiTexture.HitTest(Input.GetTouch(0).position)){
						guiTexture.texture = buttonTex[1];
						if(guiTexture.name=="PositiveButton" ||guiTexture.name=="NegativeButton" )
            			{
							onTouchButton(guiTexture.name);
            			}
					}else{
						guiTexture.texture = buttonTex[0];
					}
    			}
				// Releasing over the button restores the normal look and runs its action;
				// releasing elsewhere runs nothing.
				if (Input.GetTouch(0).phase == TouchPhase.Ended ) {
					if(guiTexture.HitTest(Input.GetTouch(0).position)){
						guiTexture.texture = buttonTex[0];
							onTouchButton(guiTexture.name);
					}
				}
			}
		}else if(platform == RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0)){
				if(guiTexture.HitTest(Input.mousePosition))
				{
					guiTexture.texture = buttonTex[1];
				}
			}	
			// The normal look is restored on every mouse release, but the action runs only when
			// the cursor is over the button.
			if(Input.GetMouseButtonUp(0)){
				guiTexture.texture = buttonTex[0];
				if(guiTexture.HitTest(Input.mousePosition))
				{
					guiTexture.texture = buttonTex[0];
						onTouchButton(guiTexture.name);
				}
			}
		}
	}
	
	public void onTouchButton(string buttonName){
		// While this flag is set, every button is ignored; settings sets it and this class never
		// clears it.
		if(Menu_GUI.isAboutPress)
			return;
		if(buttonName=="Play"){
			playSound(btnSound);
			playGame();
		}else if(buttonName=="Setting"){
			settings();
		}else if(buttonName=="Rate"){
			playSound(btnSound);
			rateGame();
		}else if(buttonName=="More"){
			playSound(btnSound);
			moreGames();
		}
	}
		 
	/// <summary>
	/// Pads to two digits, so 7 gives "07" and 12 gives "12"; values of 100 or more print in full.
	/// </summary>
	string formatTimePart(float time){
		if(time >9 ){
			return string.Empty+time;
		}else{
			return "0"+time;
		}
	}
	/// <summary>
	/// For example, 3725 seconds gives sec 5, min 2 and hour 1.
	/// </summary>
	void setTime(float time){
		sec = (int)(time%60);
		min = (int)(time/60)%60;
		hour = (int)(time/3600);
	}
	public  void playGame (){
		showAds();
		// Loads the scene at build index 1.
		Application.LoadLevel(1);
	}
	
	void playSound(AudioClip clip){
		// Plays only when the stored string is exactly "True", so a missing key stays silent.
		if(PlayerPrefs.GetString("SoundOn")=="True"){
		    GetComponent<AudioSource>().PlayOneShot(clip);
		}
	}
	
	public void settings()
	{
		showAds();
		Menu_GUI.isAboutPress=true;
	}
	
	public void rateGame(){
		showAds();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorlaria.Extreme.Dust.High.Offroad.Jeep.Racer&hl=en");
	}
	
	/// <summary>
	/// Writes the static value under the key Start reads, without calling PlayerPrefs.Save.
	/// </summary>
	public void saveValue(){
		PlayerPrefs.SetInt("sonsitivity",sensitivity);
	}
	
	public void  moreGames(){
		showAds();
		Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID&hl=en");
	}
	
	void  showAds(){
		AdManager.showAdMobAd();
	}

	
}
