using UnityEngine;

/// <summary>
/// Shows a count that rises by one per fixed step toward the sum of the 8Renwu counter pair. At 50
/// the pair is cleared, 4 is added to the JiangBeiShuLiang total and split at random, and the
/// jiangBei animation plays. The object then hides, 9Renwu1 is zeroed and slot 8 of renwuRoot2List
/// is shown and recorded.
/// </summary>
public class renwu8Setup : MonoBehaviour {
	
	public UILabel huode;
	
	int tempShuLiang=0;
	
	int tempIndex=0;
	
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		if(tempShuLiang<GameManager.Instance.get8Renwu1()+ GameManager.Instance.get8Renwu2())
		{
			tempShuLiang+=1;
			
			huode.text=tempShuLiang+"";
		}
		
		// Zeroing both counters first keeps a later enable from reading a sum of 50 or more and
		// paying out again at once.
		if(tempShuLiang>=50)
		{
			GameManager.Instance.set8Renwu1(0);
			GameManager.Instance.set8Renwu2(0);
			
			
			
			tempShuLiang=0;
			// With totals 1 and 1, the new total is 6; part one draws 0 to 5 and part two the
			// rest.
			int tempShu=GameManager.Instance.getJiangBeiShuLiang1()+GameManager.Instance.getJiangBeiShuLiang2()+4;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0,tempShu));
				GameManager.Instance.setJiangBeiShuLiang2(tempShu-GameManager.Instance.getJiangBeiShuLiang1());
			
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			
			
			
			gameObject.SetActive(false);
			
			GameManager.Instance.set9Renwu1(0);
			
			utilJiangShi.instance.renwuRoot2List[8].SetActive(true);
			GameManager.Instance.setRenwuRoot2(8);
		}
	}
	
	void OnEnable()
	{
		Invoke("getShuLiang",0.05f);
	}
	
	void getShuLiang(){
		// Unless get14Renwu1 returns -1, enabling clears the pair.
		if(GameManager.Instance.get14Renwu1()!=-1){
			GameManager.Instance.set8Renwu1(0);
			GameManager.Instance.set8Renwu2(0);
		}
		
		tempShuLiang= GameManager.Instance.get8Renwu1()+ GameManager.Instance.get8Renwu2();
		huode.text=tempShuLiang+"";
	}
	
	

}
