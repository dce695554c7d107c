using UnityEngine;

/// <summary>
/// Rolls a random coin reward, shows it on this object's UILabel, and splits the new total between
/// the two coin balances.
/// </summary>
public class getDadaoJinbi : MonoBehaviour {

	// Rolls and pays each time the page shows.
    void OnEnable () {
        // The upper bound of the int Random.Range is exclusive, so the reward is 1000 to 5999.
        int jinbikind = Random.Range (1000,6000);
        gameObject.GetComponent<UILabel>().text = jinbikind + "";
        int jinbiInt = GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 () + jinbikind;
        // The exclusive upper bound keeps jinbi1 below the total, e.g. a total of 25000 gives
        // jinbi1 a value from 0 to 24999 and jinbi2 the rest.
        GameManager.Instance.setJinBi1 (Random.Range (0,jinbiInt));
        GameManager.Instance.setJinBi2 (jinbiInt - GameManager.Instance.getJinBi1 ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
