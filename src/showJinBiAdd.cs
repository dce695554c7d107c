using UnityEngine;

/// <summary>
/// When an object tagged jinbi enters the trigger, shows a "+value" label clone at the spawn point
/// and disables the coin's collider.
/// </summary>
public class showJinBiAdd : MonoBehaviour {

	public UILabel jinBiInPrefab;
	
	public Transform jinBiInChuSheng1;
	
	GameObject tempObj;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	void OnTriggerEnter2D(Collider2D obj)
	{
		if(obj.tag=="jinbi")
		{
			// The text is written on the template before cloning, so the clone keeps it, for
			// example "+40" for a jinbiZhi of 40.
			jinBiInPrefab.text="+"+obj.GetComponent<jinbiEffectSetup>().jinbiZhi;
			tempObj=Instantiate(jinBiInPrefab.gameObject,jinBiInChuSheng1.position,Quaternion.identity)as GameObject;
		
			tempObj.transform.parent=transform;
			tempObj.transform.localScale=new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
			// Disabling the coin's collider keeps it from triggering a second popup.
			obj.collider2D.enabled=false;
		}
	}
}
