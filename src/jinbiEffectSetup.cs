using UnityEngine;

public class jinbiEffectSetup : MonoBehaviour {

    public float x;
    public float y;
    public float time;

    public GameObject jinbiEffect;

    public int jinbiZhi;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Shows the coin effect and moves this object to (x, y) over time seconds with iTween.
    /// </summary>
    internal void goTOJinBiTiao()
    {
        jinbiEffect.SetActive(true);
        iTween.MoveTo(gameObject, new Vector2(x, y), time);
    }
}
