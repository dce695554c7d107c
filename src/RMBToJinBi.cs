/*
 * Handles a UI click by reading a coin amount from its GameObject's name and, for three amounts,
 * calling the matching method on the current Android activity through Unity's Java bridge.
 */
using UnityEngine;

public class RMBToJinBi : MonoBehaviour {


	public UILabel jinBiInPrefab;
	
	public Transform jinBiInChuSheng1;
	
	public GameObject jinBiTiaoRoot;
	
	private GameObject tempObj;
	
	private int jinbi;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnClick(){
		
		
		soundManager.instance.playOnclickSound ();
			
		// The name must contain a '-' followed by an integer, so "x-20000" gives 20000. A name
		// with no '-' throws, and any amount other than 5000, 20000 or 40000 makes no call.
		jinbi = int.Parse (gameObject.name.Split ('-')[1]);
			
		if(jinbi == 5000){
				
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
					
					// The same string argument is passed for each of the three amounts.
					jo.Call ("jinbi5000", "test");
				}
			}
		}
		else if(jinbi == 20000){
				
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
					
					jo.Call ("jinbi20000", "test");
				}
			}
		}
		else if(jinbi == 40000){
				
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
					
					jo.Call ("jinbi40000", "test");
				}
			}
		}
		
	}
}
