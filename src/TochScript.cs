/*
 * Finds the car's control component on the root object, then sets its braked flag whenever the Y
 * key is held or the on-screen Brake button is pressed.
 */
using UnityEngine;
 [ExecuteInEditMode] 
[System.Serializable]
public class TochScript : MonoBehaviour{

	public CarControleScript carScript; //для упрадвления машиной
	CarControleNitro nitro;
	public Rect buttonBrake; //будущие позиции кнопок
	public Rect buttonNitro;

	public void Start () {
		// The lookup goes by type name on the root object, so it works from any child; the field
		// is null if no such component exists.
		carScript = (CarControleScript) transform.root.gameObject.GetComponent("CarControleScript");
		nitro = (CarControleNitro) transform.root.gameObject.GetComponent("CarControleNitro");
	}
	public void Update () {
		if (Input.GetKey (KeyCode.Y)) carScript.braked = true;
	}
	public void OnGUI () { //выводим кнопки.
        // GUI.Button returns true only in the event where the click completes.
        if (GUI.Button (buttonBrake, "Brake")) carScript.braked = true;
	}
    public void Main()
    {
    }
}
