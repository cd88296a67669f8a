using UnityEngine;

public class CarControleScript : MonoBehaviour {

	public bool braked;
}
