/*
 * Shows a progress count and pays out when it reaches 1. Each fixed step the label climbs by one
 * toward the sum of the 16Renwu counter pair, and a combined coin total of 300000 sets that pair
 * to 1. On payout the pair is cleared, 15 is added to the JiangBeiShuLiang pair, the jiangBei
 * animation plays, this object hides and slot 0 of renwuRoot1List opens.
 */
using UnityEngine;

public class renwu16Setup : MonoBehaviour {

	public UILabel huode;
	
	int tempShuLiang=0;
	
	int tempIndex=0;
	
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		// Raising the count by at most one per step makes the label tick upward instead of
		// jumping.
		if(tempShuLiang<GameManager.Instance.get16Renwu1()+ GameManager.Instance.get16Renwu2())
		{
			tempShuLiang+=1;
			
			huode.text=tempShuLiang+"";
		}
		
		if(GameManager.Instance.getJinBi1()+
           GameManager.Instance.getJinBi2()>=300000){
			GameManager.Instance.set16Renwu1(1);
		}
		
		if(tempShuLiang>=1)
		{
			GameManager.Instance.set16Renwu1(0);
			GameManager.Instance.set16Renwu2(0);
			
			
			tempShuLiang=0;
				// Random.Range with ints excludes the top value, so with totals 5 and 5 the new
				// total is 25, part one gets 0 to 24 and part two the remainder.
				int tempShu=GameManager.Instance.getJiangBeiShuLiang1()+GameManager.Instance.getJiangBeiShuLiang2()+15;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0,tempShu));
				GameManager.Instance.setJiangBeiShuLiang2(tempShu-GameManager.Instance.getJiangBeiShuLiang1());
			
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			
			
			
			// SetActive(false) does not end this call, so the lines after it still run.
			gameObject.SetActive(false);
			
			
			utilJiangShi.instance.renwuRoot1List[0].SetActive(true);
			GameManager.Instance.setRenwuRoot1(0);
		}
	}
	
	void OnEnable()
	{
		Invoke("getShuLiang",0.05f);
	}

	
	void getShuLiang(){
		tempShuLiang= GameManager.Instance.get16Renwu1()+ GameManager.Instance.get16Renwu2();
		huode.text=tempShuLiang+"";
	}
	
	

}
