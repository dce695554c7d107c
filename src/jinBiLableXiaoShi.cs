/*
 * Fades a label's alpha to zero once started. Labels whose name contains jinBiIn_Label start 0.7 s
 * after Start, and others only when xiaoshiStart is called. Alpha drops by 10/255 each physics
 * step.
 */
using UnityEngine;

public class jinBiLableXiaoShi : MonoBehaviour {

    public static jinBiLableXiaoShi instance;

    int  tempInt;

    bool xiaoshiFlag;

	// Use this for initialization
	void Start () {
        tempInt = 255;

        xiaoshiFlag = false;

        instance = this;

        if (gameObject.name.Contains("jinBiIn_Label"))
        {
            Invoke("xiaoshiStart", 0.7f);
        }
    }
	
	void FixedUpdate () {
		if(xiaoshiFlag && tempInt > 0)
        {
            tempInt -= 10;
            gameObject.GetComponent<UILabel>().color = new Vector4(1, 1, 1, tempInt/255f);
        }
	}

    internal void xiaoshiStart()
    {
        xiaoshiFlag = true;
    }
}
