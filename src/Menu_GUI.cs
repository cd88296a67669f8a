using UnityEngine;

public class Menu_GUI : MonoBehaviour {

	public static bool isAboutPress; // settings are open
	public Rect backButton;

	void OnGUI () {
		if(isAboutPress && GUI.Button(backButton, Btns.Setting_back.ToString())){
			isAboutPress=false;
		}
	}
}
