/*
 * A sound on/off toggle button whose texture mirrors the stored "SoundOn" preference. Start sets
 * the texture from that preference. A release over a button named "Sound" plays a click, shows an
 * ad, then flips and saves the preference. The Escape key quits the app on every platform.
 */
using UnityEngine;

public class Sound_Btn_Script : MonoBehaviour {
	
	public Texture2D[] buttonTex;
	public AudioClip btnSound;
	
	RuntimePlatform platform = Application.platform;
	string soundState = string.Empty;
	
	void Start () {
		
		soundImage();
	}
	void  Update (){
		
		
		// Checked every frame before touch handling, so the Android back key exits from this
		// screen.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
		if(platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer){
			if(Input.touchCount > 0){
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					if(guiTexture.HitTest(Input.GetTouch(0).position)){
						if(guiTexture.name=="PositiveButton" ||guiTexture.name=="NegativeButton" )
            			{
							onTouchButton(guiTexture.name);
            			}
					}
    			}
				if (Input.GetTouch(0).phase == TouchPhase.Moved ||Input.GetTouch(0).phase == TouchPhase.Stationary) {
					if(guiTexture.HitTest(Input.GetTouch(0).position)){
 						if(guiTexture.name=="PositiveButton" ||guiTexture.name=="NegativeButton" )
            			{
							onTouchButton(guiTexture.name);
            			}
					}
    			}
				if (Input.GetTouch(0).phase == TouchPhase.Ended ) {
					if(guiTexture.HitTest(Input.GetTouch(0).position)){
							onTouchButton(guiTexture.name);
					}
				}
			}
		}else if(platform == RuntimePlatform.WindowsEditor){
			// The editor path reacts only on release and shows no pressed texture.
			if(Input.GetMouseButtonUp(0)){
				if(guiTexture.HitTest(Input.mousePosition))
				{
					onTouchButton(guiTexture.name);
				}
			}
		}
	}
	
	public void onTouchButton(string buttonName){
		if(buttonName=="Sound")
		{
			// The click plays before the toggle, so it is heard only when sound is being switched
			// off.
			playSound(btnSound);
			soundBtnScript();
			
		}
		
	}
	
	void  soundImage (){

		// buttonTex[0] shows sound on, buttonTex[1] off; a missing key shows off.
		if(PlayerPrefs.GetString("SoundOn")=="True")
		{
			guiTexture.texture=buttonTex[0];
		}else{
			guiTexture.texture=buttonTex[1];
		}
				
	}
	
	void  setSound (){
				
		if(PlayerPrefs.GetString("SoundOn")=="True")
		{
			guiTexture.texture=buttonTex[1];
			// Stores the strings "True" and "False" that both scripts compare against, and Save
			// writes them immediately.
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}else{
			guiTexture.texture=buttonTex[0];
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		
	}
	
	
	public void soundBtnScript(){
		showAds();
		setSound();
	}
	
	void playSound(AudioClip clip){
		
		if(PlayerPrefs.GetString("SoundOn")=="True"){
		    GetComponent<AudioSource>().PlayOneShot(clip);
		}
		
	}
	
	void showAds(){
		AdManager.showAdMobAd();
	}
	
}
