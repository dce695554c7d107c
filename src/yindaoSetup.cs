/*
 * Waits 0.2 s after Start, then shows mubiao only if GameManager.getYindao returns -1.
 */
using UnityEngine;

public class yindaoSetup : MonoBehaviour {

    public GameObject mubiao;

	// Use this for initialization
	void Start () {
		Invoke("initYindao", 0.2f);
    }

    private void initYindao()
    {
        if(GameManager.Instance.getYindao() == -1)
        {
            mubiao.SetActive(true);
        }
    }
}
