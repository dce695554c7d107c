/*
 * Pays a level-up coin reward of level times 200 plus 1000, e.g. 2000 at level 5. It shows the
 * amount and the level, then adds the reward to the coins, which are stored as two random parts
 * whose sum is the total.
 */
using UnityEngine;

public class levelJiangLiJinBi : MonoBehaviour {

    public UILabel jinBiShuLiang;
    public UILabel nowLevel;

    int tempLevelJinbi;

    int tempJinbi;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    internal void addJinbi()
    {
        soundManager.instance.playLevelUpSound();

        tempLevelJinbi = GameManager.Instance.getWanJiaLevel() * 200 + 1000;

        jinBiShuLiang.text = tempLevelJinbi + "";

        nowLevel.text = GameManager.Instance.getWanJiaLevel() + "";

        tempJinbi = GameManager.Instance.getJinBi1()+ GameManager.Instance.getJinBi2()+ tempLevelJinbi;

        GameManager.Instance.setJinBi1(Random.Range(0, tempJinbi));
        GameManager.Instance.setJinBi2(tempJinbi - GameManager.Instance.getJinBi1());




    }
}
