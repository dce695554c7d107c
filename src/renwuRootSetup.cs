using UnityEngine;

public class renwuRootSetup : MonoBehaviour {

	int tempRoot1=0;
	int tempRoot2=0;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	internal void initRenwu()
	{
		// Opens panel 0 of list 1 and panel 1 of list 2 as the starting tasks, saving both
		// indices.
		utilJiangShi.instance.renwuRoot1List[0].SetActive(true);
		GameManager.Instance.setRenwuRoot1(0);
		

		utilJiangShi.instance.renwuRoot2List[1].SetActive(true);
		GameManager.Instance.setRenwuRoot2(1);

		
	}
}
