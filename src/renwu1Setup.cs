/*
 * Shows a count that rises by one per fixed step toward the sum of the 1Renwu counter pair. At 50
 * the pair is cleared, 3 is added to the JiangBeiShuLiang total and split at random, the jiangBei
 * animation plays and this object hides. Then 4Renwu1 is zeroed and slot 3 of renwuRoot1List
 * becomes the shown root.
 */
using UnityEngine;

public class renwu1Setup : MonoBehaviour {
	
	public UILabel huode;
	
	int tempShuLiang=0;
	
	int tempIndex=0;
	
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		if(tempShuLiang<GameManager.Instance.get1Renwu1()+ GameManager.Instance.get1Renwu2())
		{
			tempShuLiang+=1;
			
			huode.text=tempShuLiang+"";
		}
		
		// This check follows the increment in the same step, so the payout fires on the step the
		// count reaches 50.
		if(tempShuLiang>=50)
		{
			GameManager.Instance.set1Renwu1(0);
			GameManager.Instance.set1Renwu2(0);

			
			
			tempShuLiang=0;
				// Part one gets Random.Range(0,total), which is 0 to total-1, so part two always
				// keeps at least 1 of the total.
				int tempShu=GameManager.Instance.getJiangBeiShuLiang1()+GameManager.Instance.getJiangBeiShuLiang2()+3;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0,tempShu));
				GameManager.Instance.setJiangBeiShuLiang2(tempShu-GameManager.Instance.getJiangBeiShuLiang1());
			
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			
			
			
			gameObject.SetActive(false);
			
			
			GameManager.Instance.set4Renwu1(0);

			utilJiangShi.instance.renwuRoot1List[3].SetActive(true);
			GameManager.Instance.setRenwuRoot1(3);
		}
	}
	
	void OnEnable()
	{
		Invoke("getShuLiang",0.05f);
	}

	
	void getShuLiang(){
		// Unless get16Renwu1 returns -1, each enable zeroes the stored pair, so the count starts
		// over from 0.
		if(GameManager.Instance.get16Renwu1()!=-1){
			GameManager.Instance.set1Renwu1(0);
			GameManager.Instance.set1Renwu2(0);
		}
		
		tempShuLiang= GameManager.Instance.get1Renwu1()+ GameManager.Instance.get1Renwu2();
		huode.text=tempShuLiang+"";
	}
	
	

}
