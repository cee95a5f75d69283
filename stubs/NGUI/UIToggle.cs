// Stand-in for NGUI's UIToggle: a check box and its value.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	public bool value;
}
