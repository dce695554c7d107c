/*
 * Shows a count that rises by one per fixed step toward the sum of the 5Renwu counter pair. At 50
 * the pair is cleared, 4 is added to the JiangBeiShuLiang total and split at random, and the
 * jiangBei animation plays. The object then hides, 7Renwu1 is zeroed and slot 6 of renwuRoot1List
 * is shown and recorded.
 */
using UnityEngine;

public class renwu5Setup : MonoBehaviour {
	
	public UILabel huode;
	
	int tempShuLiang=0;
	
	int tempIndex=0;
	
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		if(tempShuLiang<GameManager.Instance.get5Renwu1()+ GameManager.Instance.get5Renwu2())
		{
			tempShuLiang+=1;
			
			huode.text=tempShuLiang+"";
		}
		
		// The increment above runs first, so the step that reaches 50 also pays out.
		if(tempShuLiang>=50)
		{
			GameManager.Instance.set5Renwu1(0);
			GameManager.Instance.set5Renwu2(0);
			
			tempShuLiang=0;
			// With totals 0 and 0, the new total is 4; part one draws 0 to 3 and part two gets 4
			// minus that draw.
			int tempShu=GameManager.Instance.getJiangBeiShuLiang1()+GameManager.Instance.getJiangBeiShuLiang2()+4;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0,tempShu));
				GameManager.Instance.setJiangBeiShuLiang2(tempShu-GameManager.Instance.getJiangBeiShuLiang1());
			
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			
			
			
			gameObject.SetActive(false);
			

			GameManager.Instance.set7Renwu1(0);
			utilJiangShi.instance.renwuRoot1List[6].SetActive(true);
			GameManager.Instance.setRenwuRoot1(6);
		}
	}
	
	void OnEnable()
	{
		Invoke("getShuLiang",0.05f);
	}

	
	void getShuLiang(){
		// Unless get16Renwu1 returns -1, enabling zeroes the pair and the label shows 0.
		if(GameManager.Instance.get16Renwu1()!=-1){
			GameManager.Instance.set5Renwu1(0);
			GameManager.Instance.set5Renwu2(0);
		}
		
		tempShuLiang= GameManager.Instance.get5Renwu1()+ GameManager.Instance.get5Renwu2();
		huode.text=tempShuLiang+"";
	}
	
	

}
