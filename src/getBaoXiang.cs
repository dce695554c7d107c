using UnityEngine;

public class getBaoXiang : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Calls the Android activity's Goulibao method with one string argument; this works only on an
	/// Android build.
	/// </summary>
	void OnClick(){
		soundManager.instance.playOnclickSound ();
		// The using blocks release the Java references once the call returns.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				//--接收参数方法名
				jo.Call("Goulibao", "test");
			}
		}
	}
}
