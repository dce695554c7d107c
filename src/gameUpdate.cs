/*
 * Drives the main scene's timed events and its coin display. Start schedules one setup call and
 * three repeating timers by method name, so renaming any of those private methods stops it from
 * running without a compile error. The timers spawn characters under spawn points held by
 * utilJiangShi and open a reward prompt. FixedUpdate moves the stored displayed coin amount in
 * steps toward the sum of the two coin parts and rewrites jinbiLabel each step. All state read or
 * written lives in GameManager.Instance.
 */
using UnityEngine;

public class gameUpdate : MonoBehaviour {
	public UILabel jinbiLabel;
	public GameObject dilong;
	public GameObject daBo;
	public GameObject dadao;
	public GameObject xiaobing;
	public GameObject huangdi;
	/// <summary>
	/// Shared by both spawn methods; after each call it refers to the object most recently
	/// instantiated.
	/// </summary>
	private GameObject tempObj;
	// Use this for initialization
	void Start () {
		// Runs initRenwu 0.2 s after Start instead of immediately, so the label and task rows are
		// set up slightly after this object starts.
		Invoke("initRenwu",0.2f);
		// Each call takes a first delay, then a repeat interval, in seconds: dilong/daBo at 180 s
		// then every 240 s, dadao group at 60 s then every 150 s, reward prompt at 40 s then every
		// 300 s.
		InvokeRepeating("renwu1DilongInit",180f,240f);
		InvokeRepeating ("renwu2DadaoInit",60f,150f);
		InvokeRepeating ("openDaLiBao",40f,300f);
	}

	private void openDaLiBao(){
		// Integer Random.Range excludes its maximum, so randomNum is 0–4. One call in five opens
		// the dadao prompt and the other four press the treasure-chest page's OnClick. Both
		// branches play the same sound.
		int randomNum = Random.Range (0, 5);
		if (randomNum == 0) {
			soundManager.instance.playGetDadaoJiangLiSound();
			utilJiangShi.instance.openDadaoTishi ();
		} else {
			soundManager.instance.playGetDadaoJiangLiSound();
			utilJiangShi.instance.baoxiangPage.OnClick ();
		}
	}

	private void renwu1DilongInit(){
		// Nothing spawns until the guide value reaches 5.
		if (GameManager.Instance.getYindao () >= 5) {
			int randomNum = Random.Range (0, 2);
			// daBo needs at least 100 trophies across both stored parts plus a 0-or-1 roll, so
			// 60+45=105 gives it a 50% chance. Below 100, dilong always spawns.
			if (GameManager.Instance.getJiangBeiShuLiang1 () + GameManager.Instance.getJiangBeiShuLiang2 () >= 100
			    && randomNum == 0) {
				// daBo takes the dilong spawn point's position but is parented under the daBo
				// spawn point. Its local rotation keeps this object's own x and z angles and turns
				// it 180 degrees about y.
				tempObj = Instantiate (daBo, utilJiangShi.instance.renwuDilong_Chusheng.transform.position, Quaternion.identity) as GameObject;
				tempObj.transform.parent = utilJiangShi.instance.renwuDaBo_Chusheng.transform;
				tempObj.transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x, 180, transform.localEulerAngles.z);
			} else {
				tempObj = Instantiate (dilong, utilJiangShi.instance.renwuDilong_Chusheng.transform.position, Quaternion.identity) as GameObject;
				tempObj.transform.parent = utilJiangShi.instance.renwuDilong_Chusheng.transform;
			}
		}
	}

	private void renwu2DadaoInit(){
		if (GameManager.Instance.getYindao () >= 5) {
			// A roll of 0, 1 or 2, with equal odds, picks dadao, xiaobing or huangdi. Each is
			// placed at the same spawn point and parented under it.
			int randomNum = Random.Range (0, 3);
			if(randomNum == 0) tempObj = Instantiate (dadao, utilJiangShi.instance.renwuDadao_Chusheng.transform.position, Quaternion.identity) as GameObject;
			else if(randomNum == 1) tempObj = Instantiate (xiaobing, utilJiangShi.instance.renwuDadao_Chusheng.transform.position, Quaternion.identity) as GameObject;
			else tempObj = Instantiate (huangdi, utilJiangShi.instance.renwuDadao_Chusheng.transform.position, Quaternion.identity) as GameObject;
			tempObj.transform.parent = utilJiangShi.instance.renwuDadao_Chusheng.transform;
		}
	}

	private void initRenwu(){
		// Shows the true sum of both coin parts at once; FixedUpdate then overwrites it with the
		// gradually moving displayed amount.
		jinbiLabel.text = GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 () + "";
		// With fewer than 3 trophies in total, task setup goes to rentuRootSetup. Otherwise the
		// saved index for each of two task rows activates that entry of the matching list.
		if (GameManager.Instance.getJiangBeiShuLiang1 () + GameManager.Instance.getJiangBeiShuLiang2 () < 3) {
			utilJiangShi.instance.rentuRootSetup.initRenwu ();
		}
		else {
			// Each case activates the list entry with the same index. Values outside 0–16 activate
			// nothing, and the list needs at least 17 entries for case 16.
			switch (GameManager.Instance.getRenwuRoot1()) {
			case 0:
				utilJiangShi.instance.renwuRoot1List [0].SetActive (true);
				break;
			case 1:
				utilJiangShi.instance.renwuRoot1List [1].SetActive (true);
				break;
			case 2:
				utilJiangShi.instance.renwuRoot1List [2].SetActive (true);
				break;
			case 3:
				utilJiangShi.instance.renwuRoot1List [3].SetActive (true);
				break;
			case 4:
				utilJiangShi.instance.renwuRoot1List [4].SetActive (true);
				break;
			case 5:
				utilJiangShi.instance.renwuRoot1List [5].SetActive (true);
				break;
			case 6:
				utilJiangShi.instance.renwuRoot1List [6].SetActive (true);
				break;
			case 7:
				utilJiangShi.instance.renwuRoot1List [7].SetActive (true);
				break;
			case 8:
				utilJiangShi.instance.renwuRoot1List [8].SetActive (true);
				break;
			case 9:
				utilJiangShi.instance.renwuRoot1List [9].SetActive (true);
				break;
			case 10:
				utilJiangShi.instance.renwuRoot1List [10].SetActive (true);
				break;
			case 11:
				utilJiangShi.instance.renwuRoot1List [11].SetActive (true);
				break;
			case 12:
				utilJiangShi.instance.renwuRoot1List [12].SetActive (true);
				break;
			case 13:
				utilJiangShi.instance.renwuRoot1List [13].SetActive (true);
				break;
			case 14:
				utilJiangShi.instance.renwuRoot1List [14].SetActive (true);
				break;
			case 15:
				utilJiangShi.instance.renwuRoot1List [15].SetActive (true);
				break;
			case 16:
				utilJiangShi.instance.renwuRoot1List [16].SetActive (true);
				break;
			}
			// Same index-to-entry mapping for the second task row.
			switch (GameManager.Instance.getRenwuRoot2()) {
			case 0:
				utilJiangShi.instance.renwuRoot2List [0].SetActive (true);
				break;
			case 1:
				utilJiangShi.instance.renwuRoot2List [1].SetActive (true);
				break;
			case 2:
				utilJiangShi.instance.renwuRoot2List [2].SetActive (true);
				break;
			case 3:
				utilJiangShi.instance.renwuRoot2List [3].SetActive (true);
				break;
			case 4:
				utilJiangShi.instance.renwuRoot2List [4].SetActive (true);
				break;
			case 5:
				utilJiangShi.instance.renwuRoot2List [5].SetActive (true);
				break;
			case 6:
				utilJiangShi.instance.renwuRoot2List [6].SetActive (true);
				break;
			case 7:
				utilJiangShi.instance.renwuRoot2List [7].SetActive (true);
				break;
			case 8:
				utilJiangShi.instance.renwuRoot2List [8].SetActive (true);
				break;
			case 9:
				utilJiangShi.instance.renwuRoot2List [9].SetActive (true);
				break;
			case 10:
				utilJiangShi.instance.renwuRoot2List [10].SetActive (true);
				break;
			case 11:
				utilJiangShi.instance.renwuRoot2List [11].SetActive (true);
				break;
			case 12:
				utilJiangShi.instance.renwuRoot2List [12].SetActive (true);
				break;
			case 13:
				utilJiangShi.instance.renwuRoot2List [13].SetActive (true);
				break;
			case 14:
				utilJiangShi.instance.renwuRoot2List [14].SetActive (true);
				break;
			case 15:
				utilJiangShi.instance.renwuRoot2List [15].SetActive (true);
				break;
			case 16:
				utilJiangShi.instance.renwuRoot2List [16].SetActive (true);
				break;
			}
		}
	}

	void FixedUpdate () {
		// The displayed amount chases the real total every fixed step. A gap over 2000 moves it by
		// 800–1499, a gap over 20 by 1–98, and a smaller gap by 1. Example: real 5000, shown 1000,
		// gap 4000, so one step might add 1200.
		if (GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 () > GameManager.Instance.getJinBiInt ()) {
			if (GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 () - GameManager.Instance.getJinBiInt () > 2000) {
				GameManager.Instance.addJinBiInt (Random.Range(800,1500));
				jinbiLabel.text = GameManager.Instance.getJinBiInt () + "";
			} else if (GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 () - GameManager.Instance.getJinBiInt () > 20) {
				GameManager.Instance.addJinBiInt(Random.Range (1, 99));
				jinbiLabel.text = GameManager.Instance.getJinBiInt () + "";
			} else if (GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 () - GameManager.Instance.getJinBiInt () <= 20) {
				GameManager.Instance.addJinBiInt(1);
				jinbiLabel.text = GameManager.Instance.getJinBiInt () + "";
			}
		} else if (GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 () < GameManager.Instance.getJinBiInt ()) {
			// Runs when the real total is below the displayed amount and shrinks it with the same
			// step sizes. When the two are equal, neither branch runs and the label is left as it
			// is.
			if(GameManager.Instance.getJinBiInt () - (GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 ()) > 2000){
				GameManager.Instance.reduceJinBiInt (Random.Range(800,1500));
				jinbiLabel.text = GameManager.Instance.getJinBiInt () + "";
			}else if (GameManager.Instance.getJinBiInt () - (GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 ()) > 20) {
				GameManager.Instance.reduceJinBiInt (Random.Range(1, 99));
				jinbiLabel.text = GameManager.Instance.getJinBiInt () + "";
			}else if(GameManager.Instance.getJinBiInt () - (GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 ()) <= 20){
				GameManager.Instance.reduceJinBiInt (1);
				jinbiLabel.text = GameManager.Instance.getJinBiInt () + "";
			}
		}
	}
}
