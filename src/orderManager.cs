/*
 * Applies an order string to stored totals: one of three gold amounts; a bundle of 200 each for
 * pao2 to pao6 plus 10000 gold; or the feiTing item without spending stock. Any other string
 * changes nothing. Each total is kept as two parts whose sum is the real value. An update adds the
 * amount, stores a random part in the first value and the remainder in the second.
 */
using UnityEngine;

public class orderManager : MonoBehaviour
{
	/// <summary>
	/// Template for the floating "+amount" popup. Its text is set before each copy is made, so the
	/// copy shows the new amount.
	/// </summary>
	public UILabel jinBiInPrefab;

	public Transform jinBiInChuSheng1;

	public GameObject jinBiTiaoRoot;

	public openFeiTing openFeiTing;

	private GameObject tempObj;

	private int tempShuliang;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void orderProcess(string orderStr)
	{
		// Comparisons use string equality, so a match must be exact and case-sensitive.
		if (orderStr == "jinbi5000")
		{
			// Example: parts 1200 and 300 plus 5000 give num 6500. Random.Range(0, 6500) picks 0
			// to 6499 for the first part, and the second gets 6500 minus that, so the sum stays
			// 6500.
			int num = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() + 5000;
			GameManager.Instance.setJinBi1(Random.Range(0, num));
			GameManager.Instance.setJinBi2(num - GameManager.Instance.getJinBi1());
			this.jinBiInPrefab.text = "+5000";
			// The popup appears at jinBiInChuSheng1 and is moved under jinBiTiaoRoot. It gets a
			// fixed x and y scale while keeping its own z scale.
			this.tempObj = (UnityEngine.Object.Instantiate(this.jinBiInPrefab.gameObject, this.jinBiInChuSheng1.position, Quaternion.identity) as GameObject);
			this.tempObj.transform.parent = this.jinBiTiaoRoot.transform;
			this.tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, this.tempObj.transform.localScale.z);
		}
		else if (orderStr == "jinbi20000")
		{
			int num2 = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() + 20000;
			GameManager.Instance.setJinBi1(Random.Range(0, num2));
			GameManager.Instance.setJinBi2(num2 - GameManager.Instance.getJinBi1());
			this.jinBiInPrefab.text = "+20000";
			this.tempObj = (UnityEngine.Object.Instantiate(this.jinBiInPrefab.gameObject, this.jinBiInChuSheng1.position, Quaternion.identity) as GameObject);
			this.tempObj.transform.parent = this.jinBiTiaoRoot.transform;
			this.tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, this.tempObj.transform.localScale.z);
		}
		else if (orderStr == "jinbi40000")
		{
			int num3 = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() + 40000;
			GameManager.Instance.setJinBi1(Random.Range(0, num3));
			GameManager.Instance.setJinBi2(num3 - GameManager.Instance.getJinBi1());
			this.jinBiInPrefab.text = "+40000";
			this.tempObj = (UnityEngine.Object.Instantiate(this.jinBiInPrefab.gameObject, this.jinBiInChuSheng1.position, Quaternion.identity) as GameObject);
			this.tempObj.transform.parent = this.jinBiTiaoRoot.transform;
			this.tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, this.tempObj.transform.localScale.z);
		}
		else if (orderStr == "libao")
		{
			// Each cannon count gets the same treatment as gold: add 200, then split the new total
			// at random across its two parts.
			int num4 = GameManager.Instance.getPao2ShulLiang1() + GameManager.Instance.getPao2ShulLiang2() + 200;
			GameManager.Instance.setPao2ShulLiang1(Random.Range(0, num4));
			GameManager.Instance.setPao2ShulLiang2(num4 - GameManager.Instance.getPao2ShulLiang1());
			int num5 = GameManager.Instance.getPao3ShulLiang1() + GameManager.Instance.getPao3ShulLiang2() + 200;
			GameManager.Instance.setPao3ShulLiang1(Random.Range(0, num5));
			GameManager.Instance.setPao3ShulLiang2(num5 - GameManager.Instance.getPao3ShulLiang1());
			int num6 = GameManager.Instance.getPao4ShulLiang1() + GameManager.Instance.getPao4ShulLiang2() + 200;
			GameManager.Instance.setPao4ShulLiang1(Random.Range(0, num6));
			GameManager.Instance.setPao4ShulLiang2(num6 - GameManager.Instance.getPao4ShulLiang1());
			int num7 = GameManager.Instance.getPao5ShulLiang1() + GameManager.Instance.getPao5ShulLiang2() + 200;
			GameManager.Instance.setPao5ShulLiang1(Random.Range(0, num7));
			GameManager.Instance.setPao5ShulLiang2(num7 - GameManager.Instance.getPao5ShulLiang1());
			int num8 = GameManager.Instance.getPao6ShulLiang1() + GameManager.Instance.getPao6ShulLiang2() + 200;
			GameManager.Instance.setPao6ShulLiang1(Random.Range(0, num8));
			GameManager.Instance.setPao6ShulLiang2(num8 - GameManager.Instance.getPao6ShulLiang1());
			int num9 = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() + 10000;
			GameManager.Instance.setJinBi1(Random.Range(0, num9));
			GameManager.Instance.setJinBi2(num9 - GameManager.Instance.getJinBi1());
			// Runs after all six totals have been written.
			utilJiangShi.instance.initPao.init();
		}
		else if (orderStr == "feiTing")
		{
			// Mirrors the success branch of openFeiTing.OnClick but skips reducefeiTing, so stock
			// is not spent.
			this.openFeiTing.obj_feiting.SetActive(false);
			this.openFeiTing.obj_feiting.SetActive(true);
			this.openFeiTing.tempValue = 1f;
			// Task 15 advances only while its entry is active in either list, and both entries
			// play their animation.
			if (utilJiangShi.instance.renwuRoot1List[14].activeSelf || utilJiangShi.instance.renwuRoot2List[14].activeSelf)
			{
				this.tempShuliang = GameManager.Instance.get15Renwu1() + GameManager.Instance.get15Renwu2() + 1;
				GameManager.Instance.set15Renwu1(Random.Range(0, this.tempShuliang));
				GameManager.Instance.set15Renwu2(this.tempShuliang - GameManager.Instance.get15Renwu1());
				utilJiangShi.instance.renwuRoot1List[14].GetComponent<Animator>().SetTrigger("play");
				utilJiangShi.instance.renwuRoot2List[14].GetComponent<Animator>().SetTrigger("play");
			}
		}
	}
}
