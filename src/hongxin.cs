/*
 * Handles presses on the firing area. It turns qiang toward the pressed world point, fires a
 * prefab from qiangKou after a short delay, and charges coins for the shot. OnPress advances some
 * yindao steps, clears old marker icons, disables this object's collider and schedules shoot.
 * shoot plays the animators, calls initZiDan, re-enables the collider and schedules
 * resumeQiangBaiDong. initZiDan uses the pao type from GameManager to choose the prefab, sound,
 * experience gain and stock check, then refreshes the level UI and deducts coins. Several
 * GameManager totals are stored as two parts that are re-split at random on every change.
 */
using UnityEngine;

public class hongxin : MonoBehaviour {	
	public Rigidbody2D[] zidanPrefabs;
	public Transform qiang, qiangKou;
	public GameObject dapaoEffect;
	public GameObject levelObj;
	public GameObject kuangbaoPage;

    /// <summary>
    /// Scratch value reused for each new total before it is split into its two stored parts.
    /// </summary>
    int tempShuliang;
    /// <summary>
    /// Vector from qiang to the pressed point. OnPress sets it and initZiDan reads it for the
    /// bullet velocity, so it must be set before shoot runs.
    /// </summary>
    Vector3 targetDir;
    Animator dapaoEffectAnimator;
    Animator qiangAnimator;
    int tempPaoLeixing;
    Rigidbody2D bulletInstance;
    GameObject biaoji;
    /// <summary>
    /// Assigned only in OnPress when the pao type is 6; initZiDan's case 6 renames it.
    /// </summary>
    GameObject biaojiCollider;
    string tempName;

	// Use this for initialization
	void Start () {
		dapaoEffectAnimator = dapaoEffect.GetComponent<Animator>();
        qiangAnimator = qiang.gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnPress(bool isDown) {
		if(isDown == true) {
			// On the first press, yindao step -1 moves to step 2, and step 5 hides yindao_jiangbei
			// and moves to 6; other steps are left as they are.
			if (GameManager.Instance.getYindao () == -1) {
				utilJiangShi.instance.yindao_mubiao.GetComponent<yindao_gongji> ().nextYindao ();
				GameManager.Instance.setYindao (2);
			} else if (GameManager.Instance.getYindao () == 5) {
				utilJiangShi.instance.yindao_jiangbei.SetActive (false);
				GameManager.Instance.setYindao (6);
			}
            // Removes marker icons from earlier shots: each child of biaojiRoot whose name
            // contains "icon" is destroyed.
            foreach (Transform biaoji in utilJiangShi.instance.biaojiRoot)
            {
                if (biaoji.name.Contains("icon"))
                {
                    Destroy(biaoji.gameObject);
                }
            }
			// Disabling the collider stops further presses on this object until shoot turns it
			// back on.
			this.gameObject.GetComponent<Collider>().enabled = false;
			Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// For type 6, a marker and a separate marker collider are placed at the pressed point
			// under biaojiRoot.
			if (GameManager.Instance.getPaoLeiXing () == 6) {
                biaoji = Instantiate(utilJiangShi.instance.biaoji, pos, Quaternion.identity) as GameObject;
                biaoji.transform.parent = utilJiangShi.instance.biaojiRoot;
                biaojiCollider = Instantiate(utilJiangShi.instance.biaojiCollider, pos, Quaternion.identity) as GameObject;
                biaojiCollider.transform.parent = utilJiangShi.instance.biaojiRoot;
			}
			// The aim vector keeps qiang's own z, so the angle is measured in the xy plane.
			// Vector3.Angle is unsigned (0 to 180), and subtracting 90 makes 0 point up. A point
			// straight above gives 90 - 90 = 0; a point to the right gives 0 - 90 = -90.
			targetDir = new Vector3 (pos.x, pos.y, qiang.position.z) - qiang.position;
			float angle = Vector3.Angle (targetDir, Vector3.right);
            // The near-zero duration makes the turn effectively immediate.
            iTween.RotateTo(qiang.gameObject, new Vector3(0, 0, angle - 90), 0.00001f);
            Invoke("shoot", 0.08f);
		}
	}

    /// <summary>
    /// The collider is re-enabled even when initZiDan returned early for lack of stock, so the
    /// player can press again.
    /// </summary>
    void shoot() {
        dapaoEffectAnimator.SetTrigger("play");
        qiangAnimator.SetTrigger("play");
        initZiDan();
        this.gameObject.GetComponent<Collider>().enabled = true;
        // After 0.25 s the gun animator receives the daiji trigger.
        Invoke("resumeQiangBaiDong", 0.25f);
    }

    void resumeQiangBaiDong() {
        qiangAnimator.SetTrigger("daiji");
    }

	/// <summary>
	/// Cases 2 to 6 follow one pattern. The type needs at least one in stock, meaning the sum of
	/// its two parts minus one is not below zero. The case then plays its sound, adds experience
	/// and spawns that type's prefab at qiangKou with qiang's rotation. Stock drops by one unless
	/// kuangbaoPage is showing. A renwu counter rises by one if its entry in either renwu list is
	/// active. With no stock, the case plays playMeiYouZiDanSound, opens gouMaiPaoPage and returns
	/// before the level, coin and velocity steps.
	/// </summary>
	void initZiDan() {
		tempPaoLeixing = GameManager.Instance.getPaoLeiXing();
		switch (tempPaoLeixing) {
		// Type 1 has no stock check and always fires zidanPrefabs[0].
		case 1:
			soundManager.instance.playPaoDanNo1Sound();
			GameManager.Instance.addWanJiaJingyan (10);
            bulletInstance = Instantiate(zidanPrefabs[0], qiangKou.position, qiang.rotation) as Rigidbody2D;  
			break;
		case 2:

			if (GameManager.Instance.getPao2ShulLiang1 () + GameManager.Instance.getPao2ShulLiang2 () - 1 >= 0) {
				soundManager.instance.playPaoDanNo2Sound();
				GameManager.Instance.addWanJiaJingyan (25);
                bulletInstance = Instantiate(zidanPrefabs[1], qiangKou.position, qiang.rotation) as Rigidbody2D;  
				if (kuangbaoPage.activeSelf == false) {
					// Stock is re-split at random. With parts 3 and 4 the new total is 6; part one
					// gets Random.Range(0, 6), that is 0 to 5, and part two gets 6 minus that
					// value, so the parts still add to 6.
					tempShuliang = GameManager.Instance.getPao2ShulLiang1 () + GameManager.Instance.getPao2ShulLiang2 () - 1;
					GameManager.Instance.setPao2ShulLiang1 (Random.Range(0,tempShuliang));
					GameManager.Instance.setPao2ShulLiang2 (tempShuliang - GameManager.Instance.getPao2ShulLiang1 ());
				}
				// For type 2 this uses renwu index 8: the counter grows by one and both list
				// entries play their animation.
				if (utilJiangShi.instance.renwuRoot1List[8].activeSelf == true || utilJiangShi.instance.renwuRoot2List[8].activeSelf == true) {
					tempShuliang = GameManager.Instance.get9Renwu1 () + GameManager.Instance.get9Renwu2 () + 1;
					GameManager.Instance.set9Renwu1 (Random.Range (0, tempShuliang));
					GameManager.Instance.set9Renwu2 (tempShuliang - GameManager.Instance.get9Renwu1 ());
					utilJiangShi.instance.renwuRoot1List [8].GetComponent<Animator> ().SetTrigger ("play");
					utilJiangShi.instance.renwuRoot2List [8].GetComponent<Animator> ().SetTrigger ("play");
				}
			} else {
				soundManager.instance.playMeiYouZiDanSound();
				utilJiangShi.instance.gouMaiPaoPage.OnClick();
				return;
			}
			break;
		case 3:
			if (GameManager.Instance.getPao3ShulLiang1 () + GameManager.Instance.getPao3ShulLiang2 () - 1 >= 0) {
				soundManager.instance.playPaoDanNo3Sound();
				GameManager.Instance.addWanJiaJingyan (55);
                bulletInstance = Instantiate(zidanPrefabs[2], qiangKou.position, qiang.rotation) as Rigidbody2D;  
				if (kuangbaoPage.activeSelf == false) {
					tempShuliang = GameManager.Instance.getPao3ShulLiang1 () + GameManager.Instance.getPao3ShulLiang2 () - 1;
					GameManager.Instance.setPao3ShulLiang1 (Random.Range(0,tempShuliang));
					GameManager.Instance.setPao3ShulLiang2 (tempShuliang - GameManager.Instance.getPao3ShulLiang1 ());
				}
				if (utilJiangShi.instance.renwuRoot1List[2].activeSelf == true || utilJiangShi.instance.renwuRoot2List[2].activeSelf == true) {
					tempShuliang = GameManager.Instance.get3Renwu1 () + GameManager.Instance.get3Renwu2 () + 1;
					GameManager.Instance.set3Renwu1 (Random.Range (0, tempShuliang));
					GameManager.Instance.set3Renwu2 (tempShuliang - GameManager.Instance.get3Renwu1 ());
					utilJiangShi.instance.renwuRoot1List [2].GetComponent<Animator> ().SetTrigger ("play");
					utilJiangShi.instance.renwuRoot2List [2].GetComponent<Animator> ().SetTrigger ("play");
				}
			} else {
				soundManager.instance.playMeiYouZiDanSound();
				utilJiangShi.instance.gouMaiPaoPage.OnClick();
				return;
			}
			break;
		case 4:
			if (GameManager.Instance.getPao4ShulLiang1 () + GameManager.Instance.getPao4ShulLiang2 () - 1 >= 0) {
				soundManager.instance.playPaoDanNo4Sound();
				GameManager.Instance.addWanJiaJingyan (45);
                bulletInstance = Instantiate(zidanPrefabs[3], qiangKou.position, qiang.rotation) as Rigidbody2D;  
				if (kuangbaoPage.activeSelf == false) {
					tempShuliang = GameManager.Instance.getPao4ShulLiang1 () + GameManager.Instance.getPao4ShulLiang2 () - 1;
					GameManager.Instance.setPao4ShulLiang1 (Random.Range(0,tempShuliang));
					GameManager.Instance.setPao4ShulLiang2 (tempShuliang - GameManager.Instance.getPao4ShulLiang1 ());
				}
				if (utilJiangShi.instance.renwuRoot1List[9].activeSelf == true || utilJiangShi.instance.renwuRoot2List[9].activeSelf == true) {
					tempShuliang = GameManager.Instance.get10Renwu1 () + GameManager.Instance.get10Renwu2 () + 1;
					GameManager.Instance.set10Renwu1 (Random.Range (0, tempShuliang));
					GameManager.Instance.set10Renwu2 (tempShuliang - GameManager.Instance.get10Renwu1 ());
					utilJiangShi.instance.renwuRoot1List [9].GetComponent<Animator> ().SetTrigger ("play");
					utilJiangShi.instance.renwuRoot2List [9].GetComponent<Animator> ().SetTrigger ("play");
				}
			} else {
				soundManager.instance.playMeiYouZiDanSound();
				utilJiangShi.instance.gouMaiPaoPage.OnClick();
				return;
			}
			break;
		case 5:
			if (GameManager.Instance.getPao5ShulLiang1 () + GameManager.Instance.getPao5ShulLiang2 () - 1 >= 0) {
				soundManager.instance.playPaoDanNo5Sound();
				GameManager.Instance.addWanJiaJingyan (75);
                bulletInstance = Instantiate(zidanPrefabs[4], qiangKou.position, qiang.rotation) as Rigidbody2D;  
				if (kuangbaoPage.activeSelf == false) {
					tempShuliang = GameManager.Instance.getPao5ShulLiang1 () + GameManager.Instance.getPao5ShulLiang2 () - 1;
					GameManager.Instance.setPao5ShulLiang1 (Random.Range(0,tempShuliang));
					GameManager.Instance.setPao5ShulLiang2 (tempShuliang - GameManager.Instance.getPao5ShulLiang1 ());
				}
				if (utilJiangShi.instance.renwuRoot1List[10].activeSelf == true || utilJiangShi.instance.renwuRoot2List[10].activeSelf == true) {
					tempShuliang = GameManager.Instance.get11Renwu1 () + GameManager.Instance.get11Renwu2 () + 1;
					GameManager.Instance.set11Renwu1 (Random.Range (0, tempShuliang));
					GameManager.Instance.set11Renwu2 (tempShuliang - GameManager.Instance.get11Renwu1 ());
					utilJiangShi.instance.renwuRoot1List [10].GetComponent<Animator> ().SetTrigger ("play");
					utilJiangShi.instance.renwuRoot2List [10].GetComponent<Animator> ().SetTrigger ("play");
				}
			} else {
				soundManager.instance.playMeiYouZiDanSound();
				utilJiangShi.instance.gouMaiPaoPage.OnClick();
			return;
			}
			break;
		case 6:
			if (GameManager.Instance.getPao6ShulLiang1 () + GameManager.Instance.getPao6ShulLiang2 () - 1 >= 0) {
				GameManager.Instance.addWanJiaJingyan (85);
				soundManager.instance.playPaoDanNo6Sound();
                bulletInstance = Instantiate(zidanPrefabs[5], qiangKou.position, qiang.rotation) as Rigidbody2D;  
				// The same random suffix is added to the bullet's name and the marker collider's
				// name. This reads the biaojiCollider created by OnPress for the same press.
				tempName = "-" + Random.Range (1, 999999999);
                bulletInstance.name = bulletInstance.name + tempName;
				biaojiCollider.name = biaojiCollider.name + tempName;

				if (kuangbaoPage.activeSelf == false) {
					tempShuliang = GameManager.Instance.getPao6ShulLiang1 () + GameManager.Instance.getPao6ShulLiang2 () - 1;
					GameManager.Instance.setPao6ShulLiang1 (Random.Range(0,tempShuliang));
					GameManager.Instance.setPao6ShulLiang2 (tempShuliang - GameManager.Instance.getPao6ShulLiang1 ());
				}
				if (utilJiangShi.instance.renwuRoot1List[11].activeSelf == true || utilJiangShi.instance.renwuRoot2List[11].activeSelf == true) {
					tempShuliang = GameManager.Instance.get12Renwu1 () + GameManager.Instance.get12Renwu2 () + 1;
					GameManager.Instance.set12Renwu1 (Random.Range (0, tempShuliang));
					GameManager.Instance.set12Renwu2 (tempShuliang - GameManager.Instance.get12Renwu1 ());
					utilJiangShi.instance.renwuRoot1List [11].GetComponent<Animator> ().SetTrigger ("play");
					utilJiangShi.instance.renwuRoot2List [11].GetComponent<Animator> ().SetTrigger ("play");
				}
			} else {
				soundManager.instance.playMeiYouZiDanSound();
				utilJiangShi.instance.gouMaiPaoPage.OnClick();
				return;
			}
			break;
		// Any other type fires zidanPrefabs[0] with no sound, experience or stock change.
		default:
            bulletInstance = Instantiate(zidanPrefabs[0], qiangKou.position, qiang.rotation) as Rigidbody2D;  
			break;
		}

		// Reached only after a bullet has been spawned; refreshes the level slider and level text
		// with the experience just added.
		levelObj.GetComponent<UISlider> ().sliderValue = utilJiangShi.instance.getLevelValue();
		levelObj.GetComponent<levelManager> ().wanjiaLevel.text = GameManager.Instance.getWanJiaLevel () + "";
		// The coin cost is read back from jinbiXiaoHaoLabel, whose text initPaoTuPian.init writes,
		// so it must parse as an integer.
		this.reduceJinBiForDaPao (int.Parse (utilJiangShi.instance.jinbiXiaoHaoLabel.text));
		utilJiangShi.instance.paoShuLiangUpdate.getNowPaoShuLiang ();
		// Speed grows with distance: a press 5 units from qiang gives 1.3 × 5 = 6.5 units per
		// second.
		bulletInstance.velocity = new Vector2(targetDir.x * 1.3f, targetDir.y * 1.3f);
	}



	/// <summary>
	/// Coins are two parts re-split at random, as stock is. With 40 + 60 and a cost of 30, the new
	/// total of 70 is split afresh. If the total is short, no coins are taken and
	/// jinBiGouMaiPaoPage opens; the shot has already been spawned by then.
	/// </summary>
	void reduceJinBiForDaPao(int jinBiShuLiang) {
		if (GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 () - jinBiShuLiang >= 0) {
			tempShuliang = GameManager.Instance.getJinBi1 () + GameManager.Instance.getJinBi2 () - jinBiShuLiang;
			GameManager.Instance.setJinBi1 (Random.Range(0,tempShuliang));
			GameManager.Instance.setJinBi2 (tempShuliang - GameManager.Instance.getJinBi1 ());
		} else {
			utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
		}
	}
}
