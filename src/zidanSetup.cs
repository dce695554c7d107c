/*
 * Handles a bullet's trigger hits, with the bullet's own name picking the hit sound and effect.
 * No1 to No5 react to jiangshi or renwu tags; No6 reacts only to a biaoji whose name matches its
 * own.
 */
using UnityEngine;

public class zidanSetup : MonoBehaviour {

	public GameObject zidanEffect;
    
	public GameObject zidan3Effect;
    
	public GameObject zidan5Effect;
    
	public GameObject zidan6Effect;

	private Rigidbody2D bulletInstance;

	private Vector3 targetDir;

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

    }

	void OnTriggerEnter2D(Collider2D obj) 
	{
	    if(obj.tag == "jiangshi" || obj.tag == "renwu") {
	        // Names are checked in order No1 to No5, so the first substring that matches decides
	        // the branch.
	        if(name.Contains("No1")) {

				soundManager.instance.playZhongDanNo1Sound();

	            // Detaching zidanEffect keeps it alive when the bullet is destroyed, since a child
	            // is destroyed along with its parent.
	            zidanEffect.transform.parent = null;
	            zidanEffect.SetActive(true);
	            Destroy(gameObject);
	        } else if(name.Contains("No2")) {

				soundManager.instance.playZhongDanNo2Sound();

	            zidanEffect.transform.parent = null;
	            zidanEffect.SetActive(true);
	            Destroy(gameObject);
	        } else if(name.Contains("No3")) {

				soundManager.instance.playZhongDanNo3Sound();

	            // No3 spawns its effect but the bullet is not destroyed, so it keeps flying and
	            // can hit again.
	            Instantiate(zidan3Effect, transform.position, Quaternion.identity);
			}
			else if(name.Contains("No4")) {

				soundManager.instance.playZhongDanNo4Sound();

				zidanEffect.transform.parent = null;
				zidanEffect.SetActive(true);
				Destroy(gameObject);
			}
			else if(name.Contains("No5")) {

				soundManager.instance.playZhongDanNo5Sound();

				Destroy(gameObject);
	            // Destroy takes effect at the end of the frame, so transform.position is still
	            // valid here.
	            Instantiate(zidan5Effect, transform.position, Quaternion.identity);	            
	        }
	    }
		
		if(obj.tag == "biaoji" && name.Contains("No6")) 
		{
			// Matches the text after the first '-': a biaoji named x-3 is hit only by a No6 bullet
			// whose name has 3 in that slot, and biaoji names without '-' are ignored.
			if(obj.name.Split('-').Length != 1 && obj.name.Split('-')[1] == name.Split('-')[1]) {

				soundManager.instance.playZhongDanNo6Sound();

	            Destroy(obj.gameObject);
				Destroy(gameObject);
	            Instantiate(zidan6Effect, transform.position, Quaternion.identity);
	        }

		}
	}
    
}
