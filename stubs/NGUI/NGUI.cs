// Stand-in for NGUI's widgets, written from the scripts' calls (not NGUI's code): components holding the values
// the scripts set. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
	public Color color = Color.white;
}

public class UISlider : MonoBehaviour {
	public float sliderValue;
}
