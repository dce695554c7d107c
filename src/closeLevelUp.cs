using UnityEngine;

/// <summary>
/// Closes the level-up page and moves the tutorial from step 4 to step 5.
/// </summary>
public class closeLevelUp : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
		
		// Only tutorial step 4 advances here; other steps just close the page.
		if(GameManager.Instance.getYindao() == 4){
			utilJiangShi.instance.yindao_queding.SetActive(false);
			utilJiangShi.instance.yindao_jiangbei.SetActive(true);
			
			GameManager.Instance.setYindao(5);
			
		}
		
		// The page closes in every case.
		gameObject.GetComponent<scalePageTween>().OnClick();
	}
}
