/*
 * Buys ammunition for the currently selected cannon type with coins when its button is clicked.
 * The cannon type from GameManager chooses the price, the pair of stored counts and the spawn
 * point, and the suffix of the button's name chooses a pack of 20 or 200. GameManager holds both
 * the coin total and each cannon's count as two values whose sum is the real amount, and a
 * purchase re-splits each sum at random. If coins fall short, the purchase page is opened instead.
 * Either way, the displayed ammunition count is updated afterwards.
 */
using UnityEngine;

public class addPaoShuLiang : MonoBehaviour {

	/// <summary>
	/// Cannon type, read again on each click. Cases 2 to 6 are handled, and any other value buys
	/// nothing.
	/// </summary>
	private int paoType;
	/// <summary>
	/// Label prefab whose text is set to the amount gained just before each copy is spawned from
	/// it.
	/// </summary>
	public UILabel shuliangLablePrefab;
	
	/// <summary>
	/// Spawn points for the gain label, one for each cannon type from 2 to 6. The spawned copies
	/// are parented to these.
	/// </summary>
	public Transform paoChuSheng2;
	
	public Transform paoChuSheng3;
	
	public Transform paoChuSheng4;
	
	public Transform paoChuSheng5;
	
	public Transform paoChuSheng6;
	
	/// <summary>
	/// Most recently spawned label copy. Each click that buys overwrites it.
	/// </summary>
	private GameObject tempObj;
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	/// <summary>
	/// Prices by cannon type 2, 3, 4, 5 and 6. A pack of 20 costs 100, 200, 400, 600 or 1000 coins,
	/// and a pack of 200 costs 10000, 20000, 50000, 75000 or 100000.
	/// </summary>
	void OnClick(){
		
		paoType = GameManager.Instance.getPaoLeiXing();
		
		switch(paoType){
			
		case 2:
			
			// The text after the first '-' in the name chooses the pack. "200ge" does not contain
			// "20ge", so a 200 pack falls through to the second check. A name matching neither
			// check buys nothing.
			if(gameObject.name.Split('-')[1].Contains("20ge")){
				
				// Affordability test on the summed coins. With 150 coins, 150 - 100 = 50 is not
				// negative, so the purchase proceeds. With 80 coins the result is -20, so the
				// purchase page opens and nothing is spent.
				if((GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-100) < 0){
					
					utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
					
				}
				else{
					
				
						// The remaining coins are split at random between the two stored values,
						// and their sum stays equal to pos. With pos 250, JinBi1 might become 97,
						// which makes JinBi2 153.
						int pos = (GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-100);
						
						GameManager.Instance.setJinBi1(Random.Range (0, pos));
						// JinBi1 is read back after being set, so JinBi2 is computed from the
						// value actually stored.
						GameManager.Instance.setJinBi2(pos - GameManager.Instance.getJinBi1());
						
						// The ammunition pair gets the same random split after the 20 bought are
						// added. Counts of 30 and 15 give paoPos 65, which is then divided anew.
						int paoPos = (GameManager.Instance.getPao2ShulLiang1() + GameManager.Instance.getPao2ShulLiang2()+20);
						
						GameManager.Instance.setPao2ShulLiang1(Random.Range (0, paoPos));
						GameManager.Instance.setPao2ShulLiang2(paoPos - GameManager.Instance.getPao2ShulLiang1());
				
						// The text is set on the prefab itself so that the copy instantiated next
						// shows "+20".
						shuliangLablePrefab.text = "+"+20;
		
						// The copy is created at the type's spawn point with no rotation and is
						// then parented to it.
						tempObj = Instantiate(shuliangLablePrefab.gameObject, paoChuSheng2.position, Quaternion.identity) as GameObject;
						
						tempObj.transform.parent = paoChuSheng2.transform;
						// Because this is set after parenting, the scale is relative to the spawn
						// point. x and y get a fixed value, and the copy keeps its own z.
						tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
					
				}
			}
			else if(gameObject.name.Split('-')[1].Contains("200ge")){
				
				
				// A 200 pack follows the same steps as a 20 pack. Only the price differs: 10000
				// coins for this type.
				if((GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-10000) < 0){
					
					utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
					
				}
				else{
				
					int pos = (GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-10000);
						
						GameManager.Instance.setJinBi1(Random.Range (0, pos));
						GameManager.Instance.setJinBi2(pos - GameManager.Instance.getJinBi1());
					
						int paoPos = (GameManager.Instance.getPao2ShulLiang1() + GameManager.Instance.getPao2ShulLiang2()+200);
						
						GameManager.Instance.setPao2ShulLiang1(Random.Range (0, paoPos));
						GameManager.Instance.setPao2ShulLiang2(paoPos - GameManager.Instance.getPao2ShulLiang1());
						
						shuliangLablePrefab.text = "+"+200;
		
						tempObj = Instantiate(shuliangLablePrefab.gameObject, paoChuSheng2.position, Quaternion.identity) as GameObject;
						
						tempObj.transform.parent = paoChuSheng2.transform;
						tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
						
				}
			}
			
			break;
			
		// Types 3 to 6 repeat the type 2 steps, each with its own prices, its own count pair and
		// its own spawn point.
		case 3:
			
			if(gameObject.name.Split('-')[1].Contains("20ge")){
				
				// Type 3 costs 200 coins for 20, checked against the summed coins just as for type
				// 2.
				if((GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-200) < 0){
					
					utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
					
				}
				else{
					
						int pos = (GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-200);
						
						GameManager.Instance.setJinBi1(Random.Range (0, pos));
						GameManager.Instance.setJinBi2(pos - GameManager.Instance.getJinBi1());
					
						int paoPos = (GameManager.Instance.getPao3ShulLiang1() + GameManager.Instance.getPao3ShulLiang2()+20);
						
						GameManager.Instance.setPao3ShulLiang1(Random.Range (0, paoPos));
						GameManager.Instance.setPao3ShulLiang2(paoPos - GameManager.Instance.getPao3ShulLiang1());
						shuliangLablePrefab.text = "+"+20;
		
						tempObj = Instantiate(shuliangLablePrefab.gameObject, paoChuSheng3.position, Quaternion.identity) as GameObject;
						tempObj.transform.parent = paoChuSheng3.transform;
						tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
					
				}
				
			}
			else if(gameObject.name.Split('-')[1].Contains("200ge")){
				
				// Type 3 costs 20000 coins for a pack of 200.
				if((GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-20000) < 0){
					
					utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
					
				}
				else{
				
					int pos = (GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-20000);
						
						GameManager.Instance.setJinBi1(Random.Range (0, pos));
						GameManager.Instance.setJinBi2(pos - GameManager.Instance.getJinBi1());
						
						int paoPos = (GameManager.Instance.getPao3ShulLiang1() + GameManager.Instance.getPao3ShulLiang2()+200);
						
						GameManager.Instance.setPao3ShulLiang1(Random.Range (0, paoPos));
						GameManager.Instance.setPao3ShulLiang2(paoPos - GameManager.Instance.getPao3ShulLiang1());
						shuliangLablePrefab.text = "+"+200;
		
						tempObj = Instantiate(shuliangLablePrefab.gameObject, paoChuSheng3.position, Quaternion.identity) as GameObject;
						tempObj.transform.parent = paoChuSheng3.transform;
						tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
				}
			}
			
			break;
			
		// Type 4 uses the Pao4 count pair and spawn point 4, and costs 400 or 50000 coins.
		case 4:
			
			if(gameObject.name.Split('-')[1].Contains("20ge")){
				
				if((GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-400) < 0){
					
					utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
					
				}
				else{
				
					int pos = (GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-400);
						
						GameManager.Instance.setJinBi1(Random.Range (0, pos));
						GameManager.Instance.setJinBi2(pos - GameManager.Instance.getJinBi1());
						
						int paoPos = (GameManager.Instance.getPao4ShulLiang1() + GameManager.Instance.getPao4ShulLiang2()+20);
						
						GameManager.Instance.setPao4ShulLiang1(Random.Range (0, paoPos));
						GameManager.Instance.setPao4ShulLiang2(paoPos - GameManager.Instance.getPao4ShulLiang1());
						shuliangLablePrefab.text = "+"+20;
						tempObj = Instantiate(shuliangLablePrefab.gameObject, paoChuSheng4.position, Quaternion.identity) as GameObject;
						tempObj.transform.parent = paoChuSheng4.transform;
						tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
					
				}
			}
			else if(gameObject.name.Split('-')[1].Contains("200ge")){
				
				if((GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-50000) < 0){
					
					utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
					
				}
				else{
				
						int pos = (GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-50000);
						
						GameManager.Instance.setJinBi1(Random.Range (0, pos));
						GameManager.Instance.setJinBi2(pos - GameManager.Instance.getJinBi1());
						
						int paoPos = (GameManager.Instance.getPao4ShulLiang1() + GameManager.Instance.getPao4ShulLiang2()+200);
						
						GameManager.Instance.setPao4ShulLiang1(Random.Range (0, paoPos));
						GameManager.Instance.setPao4ShulLiang2(paoPos - GameManager.Instance.getPao4ShulLiang1());
						shuliangLablePrefab.text = "+"+200;
		
						tempObj = Instantiate(shuliangLablePrefab.gameObject, paoChuSheng4.position, Quaternion.identity) as GameObject;
						tempObj.transform.parent = paoChuSheng4.transform;
						tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
						
				}
			}
			
			break;
			
		// Type 5 uses the Pao5 count pair and spawn point 5, and costs 600 or 75000 coins.
		case 5:
			
			if(gameObject.name.Split('-')[1].Contains("20ge")){
				
				if((GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-600) < 0){
					
					utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
					
				}
				else{
				
					
					int pos = (GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-600);
						
						GameManager.Instance.setJinBi1(Random.Range (0, pos));
						GameManager.Instance.setJinBi2(pos - GameManager.Instance.getJinBi1());
						
						int paoPos = (GameManager.Instance.getPao5ShulLiang1() + GameManager.Instance.getPao5ShulLiang2()+20);
						
						GameManager.Instance.setPao5ShulLiang1(Random.Range (0, paoPos));
						GameManager.Instance.setPao5ShulLiang2(paoPos - GameManager.Instance.getPao5ShulLiang1());
						shuliangLablePrefab.text = "+"+20;
		
						tempObj = Instantiate(shuliangLablePrefab.gameObject, paoChuSheng5.position, Quaternion.identity) as GameObject;
						tempObj.transform.parent = paoChuSheng5.transform;
						tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
					
				}
				
			}
			else if(gameObject.name.Split('-')[1].Contains("200ge")){
				
				if((GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-75000) < 0){
					
					utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
					
				}
				else{
				
					int pos = (GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-75000);
						
						GameManager.Instance.setJinBi1(Random.Range (0, pos));
						GameManager.Instance.setJinBi2(pos - GameManager.Instance.getJinBi1());
						
						int paoPos = (GameManager.Instance.getPao5ShulLiang1() + GameManager.Instance.getPao5ShulLiang2()+200);
						
						GameManager.Instance.setPao5ShulLiang1(Random.Range (0, paoPos));
						GameManager.Instance.setPao5ShulLiang2(paoPos - GameManager.Instance.getPao5ShulLiang1());
						shuliangLablePrefab.text = "+"+200;
		
						tempObj = Instantiate(shuliangLablePrefab.gameObject, paoChuSheng5.position, Quaternion.identity) as GameObject;
						
						tempObj.transform.parent = paoChuSheng5.transform;
						tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
					
				}
				
			}
			
			break;
			
		// Type 6 uses the Pao6 count pair and spawn point 6, and costs 1000 or 100000 coins.
		case 6:
			
			if(gameObject.name.Split('-')[1].Contains("20ge")){
				
				if((GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-1000) < 0){
					
					utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
					
				}
				else{

					int pos = (GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-1000);
						
						GameManager.Instance.setJinBi1(Random.Range (0, pos));
						GameManager.Instance.setJinBi2(pos - GameManager.Instance.getJinBi1());
						
						int paoPos = (GameManager.Instance.getPao6ShulLiang1() + GameManager.Instance.getPao6ShulLiang2()+20);
						
						GameManager.Instance.setPao6ShulLiang1(Random.Range (0, paoPos));
						GameManager.Instance.setPao6ShulLiang2(paoPos - GameManager.Instance.getPao6ShulLiang1());
						shuliangLablePrefab.text = "+"+20;
		
						tempObj = Instantiate(shuliangLablePrefab.gameObject, paoChuSheng6.position, Quaternion.identity) as GameObject;
						
						tempObj.transform.parent = paoChuSheng6.transform;
						tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
					
				}
				
			}
			else if(gameObject.name.Split('-')[1].Contains("200ge")){
				
				if((GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-100000) < 0){
					
					utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
					
				}
				else{

					
					int pos = (GameManager.Instance.getJinBi1()+GameManager.Instance.getJinBi2()-100000);
						
						GameManager.Instance.setJinBi1(Random.Range (0, pos));
						GameManager.Instance.setJinBi2(pos - GameManager.Instance.getJinBi1());
						int paoPos = (GameManager.Instance.getPao6ShulLiang1() + GameManager.Instance.getPao6ShulLiang2()+200);
						
						GameManager.Instance.setPao6ShulLiang1(Random.Range (0, paoPos));
						GameManager.Instance.setPao6ShulLiang2(paoPos - GameManager.Instance.getPao6ShulLiang1());
				
						shuliangLablePrefab.text = "+"+200;
		
						tempObj = Instantiate(shuliangLablePrefab.gameObject, paoChuSheng6.position, Quaternion.identity) as GameObject;
						tempObj.transform.parent = paoChuSheng6.transform;
						tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
					
				}
				
			}
			
			
			
			break;
		// Any other cannon type changes nothing here, but execution still reaches the count update
		// below.
		default:
			
			break;
		}
		
		// This runs after every branch, including a failed purchase or an unknown type, so the
		// count update happens even when nothing was bought.
		utilJiangShi.instance.paoShuLiangUpdate.getNowPaoShuLiang();
	}

}
