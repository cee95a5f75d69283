// Stand-in for NGUI's UIPanel: the depth at which a panel is drawn.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public int depth;
}
