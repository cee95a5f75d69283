// Stand-in for NGUI's UIButton: a button's component, whose clicks UIEventListener passes on.
using UnityEngine;

public class UIButton : MonoBehaviour
{
}
