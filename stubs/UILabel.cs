// Stand-in for NGUI's label, which is outside code not had here: only the text it shows.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
