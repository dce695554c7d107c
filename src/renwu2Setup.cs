/*
 * Shows a count that rises by one per fixed step toward the sum of the 2Renwu counter pair. At 50
 * the pair is cleared, 1 is added to the JiangBeiShuLiang total and split at random, the jiangBei
 * animation plays and this object hides. Then 3Renwu1 is zeroed and slot 2 of renwuRoot2List
 * becomes the shown root.
 */
using UnityEngine;

public class renwu2Setup : MonoBehaviour {

	public UILabel huode;
	
	int tempShuLiang=0;
	
	int tempIndex=0;
	
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		
		// The threshold is tested before counting, so the step that reaches 50 only updates the
		// label and the payout runs on the next step.
		if(tempShuLiang>=50)
		{
			GameManager.Instance.set2Renwu1(0);
			GameManager.Instance.set2Renwu2(0);
			
			tempShuLiang=0;
			// With totals 10 and 4, the new total is 15, part one draws 0 to 14 and part two takes
			// the rest.
			int tempShu=GameManager.Instance.getJiangBeiShuLiang1()+GameManager.Instance.getJiangBeiShuLiang2()+1;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0,tempShu));
				GameManager.Instance.setJiangBeiShuLiang2(tempShu-GameManager.Instance.getJiangBeiShuLiang1());
			
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			
			
			
			gameObject.SetActive(false);
			
			
			GameManager.Instance.set3Renwu1(0);

			utilJiangShi.instance.renwuRoot2List[2].SetActive(true);
			GameManager.Instance.setRenwuRoot2(2);
		}
		else if(tempShuLiang<GameManager.Instance.get2Renwu1()+ GameManager.Instance.get2Renwu2())
		{
			tempShuLiang+=1;
			
			huode.text=tempShuLiang+"";
		}
	}
	
	void OnEnable()
	{
		Invoke("getShuLiang",0.05f);
	}
	
	void getShuLiang(){
		// This gate reads 14Renwu1, not 16Renwu1; any value except -1 zeroes this pair on enable.
		if(GameManager.Instance.get14Renwu1()!=-1){
			GameManager.Instance.set2Renwu1(0);
			GameManager.Instance.set2Renwu2(0);
		}
		
		tempShuLiang= GameManager.Instance.get2Renwu1()+ GameManager.Instance.get2Renwu2();
		huode.text=tempShuLiang+"";
	}

}
