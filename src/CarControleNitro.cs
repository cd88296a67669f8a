using UnityEngine;

public class CarControleNitro : MonoBehaviour {
}
