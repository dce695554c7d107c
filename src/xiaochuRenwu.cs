using UnityEngine;

public class xiaochuRenwu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D obj) 
	{
			if(obj.tag == "renwu") {
						GameManager.Instance.setDadaoJiangli(false);
						Destroy(obj.gameObject);
			}
	}
}
