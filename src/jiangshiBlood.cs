/*
 * Gives each enemy its hit points, walking speed, facing and an optional reward cannon when it
 * starts. It moves the enemy by that speed every physics step and removes hit points on trigger
 * hits, based on the projectile's tag and name. Speeds and hit-point pools come from
 * utilJiangShi.instance, and damage tiers and kill counters go through GameManager.Instance. When
 * hit points reach zero the object is removed, its death effect stays briefly, per-type counters
 * are raised and their play triggers fired. Hits can also make it turn around or stop, tracked by
 * ratationFlag.
 */
using UnityEngine;

public class jiangshiBlood : MonoBehaviour {

    
    /// <summary>
    /// tag1 must be set, while tag2 to tag4 go together: Start takes a null tag2 to mean that only
    /// tag1 has an Animator to use.
    /// </summary>
    public GameObject tag1;
    public GameObject tag2;
    public GameObject tag3;
    public GameObject tag4;

    public GameObject deadShow;

    /// <summary>
    /// Extra transforms given the same Y angle (0 or 180) as this object whenever it turns, at
    /// spawn or on a hit.
    /// </summary>
    public Transform[] tempFangXiang;

    /// <summary>
    /// Parallel to jiangliPaoIcon by index; Start may turn on one pair picked by a shared index,
    /// and an active entry at death counts a kill in the second counter pair.
    /// </summary>
    public GameObject[] jiangliPaos;
    public GameObject[] jiangliPaoIcon;

    public GameObject effectBlue;

    private int tempShuLiang;

    /// <summary>
    /// Always length 4; with tag2 null only slot 0 is filled, which is why the hit code then plays
    /// slot 0 alone.
    /// </summary>
    Animator[] tag1Ani;

    /// <summary>
    /// Amount subtracted from x every FixedUpdate: positive walks left, negative walks right, zero
    /// stands still.
    /// </summary>
    float speed;

    /// <summary>
    /// True while a hit has turned the enemy around; it decides whether the next hit may turn it or
    /// instead stop it.
    /// </summary>
    bool ratationFlag;

    /// <summary>
    /// Hit points. Death is checked in FixedUpdate, not in the hit handler, so the value can go
    /// well below zero first.
    /// </summary>
    int bloodZhi;

    int jiangliPaoType;

    int tempInt;

    int tempShuliang;

    	// Use this for initialization
	void Start () {
        // tag2 decides whether four animators or only one are collected; tag3 and tag4 must be set
        // whenever tag2 is.
        if (tag2 != null)
        {
            tag1Ani = new Animator[4];
            tag1Ani[0] = tag1.GetComponent<Animator>();
            tag1Ani[1] = tag2.GetComponent<Animator>();
            tag1Ani[2] = tag3.GetComponent<Animator>();
            tag1Ani[3] = tag4.GetComponent<Animator>();
        }
        else {
            tag1Ani = new Animator[4];
            tag1Ani[0] = tag1.GetComponent<Animator>();
        }

        // Enemies whose parent's name contains chushengdian2, 3 or 5 walk the other way: the
        // picked speed is negated and the body and tempFangXiang turn 180 degrees on Y.
        if (gameObject.transform.parent.gameObject.name.Contains("chushengdian2") || gameObject.transform.parent.gameObject.name.Contains("chushengdian3") || gameObject.transform.parent.gameObject.name.Contains("chushengdian5"))
        {
            speed = -utilJiangShi.instance.speed[Random.Range(0, utilJiangShi.instance.speed.Length)];
            transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x, 180, transform.localEulerAngles.z);
            foreach (Transform tempFangXiang1 in tempFangXiang)
            {
                tempFangXiang1.localRotation = Quaternion.Euler(tempFangXiang1.localEulerAngles.x, 180, tempFangXiang1.localEulerAngles.z);
            }
        }
        else if (gameObject.name.Contains("renwu"))
        {

            speed = 0;

        }
        else
        {
            speed = utilJiangShi.instance.speed[Random.Range(0, utilJiangShi.instance.speed.Length)];
        }
        ratationFlag = false;

        // Integer Random.Range excludes the max, so this draws 1 to 9, and 7, 8 or 9 give a one in
        // three chance of a fixed 2000. This comes before the renwu check, so renwu objects get
        // 6000 only in the other two thirds.
        if (Random.Range(1, 10) >= 7)
        {

            bloodZhi = 2000;

        }
        else if (gameObject.name.Contains("renwu"))
        {
            bloodZhi = 6000;
        }
        else
        {

            // Otherwise one value picked uniformly from the shared allBloods table.
            bloodZhi = utilJiangShi.instance.allBloods[Random.Range(0, utilJiangShi.instance.allBloods.Length)];

        }
        // A separate one in three draw, independent of the hit points, shows a reward cannon and
        // its icon at one random shared index together with the blue effect.
        tempInt = Random.Range(1, 10);
        if (tempInt >= 7)
        {

            int jiangliRandom = Random.Range(0, jiangliPaos.Length);

            jiangliPaos[jiangliRandom].SetActive(true);
            jiangliPaoIcon[jiangliRandom].SetActive(true);


            effectBlue.SetActive(true);
        }

    }
	
	void FixedUpdate () {
        // Moves in world space by speed per physics step. If this object is a child of a lane root
        // in jiangshiChuSheng, that script shifts it each step as well, adding to this movement.
        transform.position = new Vector3(transform.position.x - speed, transform.position.y, transform.position.z);


        if (bloodZhi <= 0)
        {
            // Off at once, so a second physics step before Destroy takes effect counts no second death.
            enabled = false;
            // deadShow is unparented first so it survives Destroy of this object, and is destroyed
            // itself two seconds later, after the reward cannon that flies from it (1.5 s) has closed.
            deadShow.transform.parent = null;
            soundManager.instance.playGetJinBiSound();
            deadShow.SetActive(true);
            Destroy(deadShow, 2f);
            // Destroy only takes effect at the end of the frame, so the counter code below still
            // runs and can still read this object's name.
            Destroy(gameObject);

            // Only the first matching type name counts. Each type keeps its kill total split over
            // two stored values: the sum plus one is split at a random point, e.g. 3 and 4 give 8,
            // the first becomes 0 to 7 and the second 8 minus that, so their sum is the new total.
            if (gameObject.name.Contains("jiangshi_bailing"))
            {
                tempShuliang = GameManager.Instance.get1Renwu1() + GameManager.Instance.get1Renwu2() + 1;
                GameManager.Instance.set1Renwu1(Random.Range(0, tempShuliang));
                GameManager.Instance.set1Renwu2(tempShuliang - GameManager.Instance.get1Renwu1());

                // Index 0 of both renwu root lists belongs to this type, as 3, 4, 6 and 7 do to
                // the types below; the play trigger fires on both.
                utilJiangShi.instance.renwuRoot1List[0].GetComponent<Animator>().SetTrigger("play");
                utilJiangShi.instance.renwuRoot2List[0].GetComponent<Animator>().SetTrigger("play");

            }
            else if (gameObject.name.Contains("jiangshi_haizi"))
            {
                tempShuliang = GameManager.Instance.get4Renwu1() + GameManager.Instance.get4Renwu2() + 1;
                GameManager.Instance.set4Renwu1(Random.Range(0, tempShuliang));
                GameManager.Instance.set4Renwu2(tempShuliang - GameManager.Instance.get4Renwu1());

                utilJiangShi.instance.renwuRoot1List[3].GetComponent<Animator>().SetTrigger("play");
                utilJiangShi.instance.renwuRoot2List[3].GetComponent<Animator>().SetTrigger("play");

            }
            else if (gameObject.name.Contains("jiangshi_jackson"))
            {
                tempShuliang = GameManager.Instance.get5Renwu1() + GameManager.Instance.get5Renwu2() + 1;
                GameManager.Instance.set5Renwu1(Random.Range(0, tempShuliang));
                GameManager.Instance.set5Renwu2(tempShuliang - GameManager.Instance.get5Renwu1());

                utilJiangShi.instance.renwuRoot1List[4].GetComponent<Animator>().SetTrigger("play");
                utilJiangShi.instance.renwuRoot2List[4].GetComponent<Animator>().SetTrigger("play");

            }
            else if (gameObject.name.Contains("jiangshi_gege"))
            {
                tempShuliang = GameManager.Instance.get7Renwu1() + GameManager.Instance.get7Renwu2() + 1;
                GameManager.Instance.set7Renwu1(Random.Range(0, tempShuliang));
                GameManager.Instance.set7Renwu2(tempShuliang - GameManager.Instance.get7Renwu1());

                utilJiangShi.instance.renwuRoot1List[6].GetComponent<Animator>().SetTrigger("play");
                utilJiangShi.instance.renwuRoot2List[6].GetComponent<Animator>().SetTrigger("play");

            }
            else if (gameObject.name.Contains("jiangshi_huangshang"))
            {
                tempShuliang = GameManager.Instance.get8Renwu1() + GameManager.Instance.get8Renwu2() + 1;
                GameManager.Instance.set8Renwu1(Random.Range(0, tempShuliang));
                GameManager.Instance.set8Renwu2(tempShuliang - GameManager.Instance.get8Renwu1());

                utilJiangShi.instance.renwuRoot1List[7].GetComponent<Animator>().SetTrigger("play");
                utilJiangShi.instance.renwuRoot2List[7].GetComponent<Animator>().SetTrigger("play");

            }

            // A kill while any reward cannon is active adds one to the second counter pair and
            // fires index 1; break keeps it to one count even if several are active.
            foreach (GameObject jiangliPaos1 in jiangliPaos)
            {
                if (jiangliPaos1.activeSelf)
                {

                    tempShuLiang = GameManager.Instance.get2Renwu1() + GameManager.Instance.get2Renwu2() + 1;
                    GameManager.Instance.set2Renwu1(Random.Range(0, tempShuLiang));
                    GameManager.Instance.set2Renwu2(tempShuLiang - GameManager.Instance.get2Renwu1());

                    utilJiangShi.instance.renwuRoot1List[1].GetComponent<Animator>().SetTrigger("play");
                    utilJiangShi.instance.renwuRoot2List[1].GetComponent<Animator>().SetTrigger("play");

                    break;

                }
            }

        }
    }
    void OnTriggerEnter2D(Collider2D obj)
    {

        // Order matters: zidan projectiles whose names contain zidanNo4 or zidanNo5 are caught
        // here before the general zidan branch, so they cause no damage, flash or turn. The
        // zidan4Effect to zidan6Effect names are handled below instead.
        if (obj.tag == "zidan" && obj.name.Contains("zidanNo4") || obj.tag == "zidan" && obj.name.Contains("zidanNo5"))
        {

        }
        else if (obj.tag == "feiTingPao")
        {
            // Takes a 2000 or 6000 pool far below zero, so death follows on the next FixedUpdate.
            bloodZhi -= 1000000;

        }
        else if (obj.tag == "zidan")
        {
            // Plays the hit animation on the single tag, or on one of the four picked at random.
            if (tag2 == null)
            {
                tag1Ani[0].SetTrigger("play");
            }
            else
            {
                tag1Ani[Random.Range(0, tag1Ani.Length)].SetTrigger("play");
            }

            // Damage depends on the projectile name and the player level; Contains means any name
            // holding No1 matches here before the later checks.
            if (obj.name.Contains("No1"))
            {
                // Basic shots do 300 while the summed Pao2 to Pao6 counts are at most 50; after
                // that the level decides. E.g. a sum of 60 at level 12 gives 60 per hit, so a 2000
                // pool takes 34 hits.
                if (GameManager.Instance.getPao2ShulLiang1() + GameManager.Instance.getPao2ShulLiang2() +
                    GameManager.Instance.getPao3ShulLiang1() + GameManager.Instance.getPao3ShulLiang2() +
                    GameManager.Instance.getPao4ShulLiang1() + GameManager.Instance.getPao4ShulLiang2() +
                    GameManager.Instance.getPao5ShulLiang1() + GameManager.Instance.getPao5ShulLiang2() +
                    GameManager.Instance.getPao6ShulLiang1() + GameManager.Instance.getPao6ShulLiang2() <= 50)
                {
                    bloodZhi -= 300;
                }
                else if(GameManager.Instance.getWanJiaLevel()<=10)
                {
                    bloodZhi -= 120;
                }
                else
                {
                    bloodZhi -= 60;
                }
            }
            else if (obj.name.Contains("No2"))
            {
                if (GameManager.Instance.getWanJiaLevel() <= 10)
                {
                    bloodZhi -= 180;
                }
                else
                {
                    bloodZhi -= 85;
                }
            }
            else if (obj.name.Contains("No3"))
            {
                if (GameManager.Instance.getWanJiaLevel() <= 10)
                {
                    bloodZhi -= 220;
                }
                else
                {
                    bloodZhi -= 100;
                }
            }
            else if (obj.name.Contains("zidan4Effect"))
            {
                if (GameManager.Instance.getWanJiaLevel() <= 10)
                {
                    bloodZhi -= 270;
                }
                else
                {
                    bloodZhi -= 200;
                }
            }
            else if (obj.name.Contains("zidan5Effect"))
            {
                if (GameManager.Instance.getWanJiaLevel() <= 10)
                {
                    bloodZhi -= 300;
                }
                else
                {
                    bloodZhi -= 250;
                }
            }
            else if (obj.name.Contains("zidan6Effect"))
            {
                // Levels up to 10 get the larger value in every branch; e.g. zidan6Effect at level
                // 11 does 300, so a 6000 pool needs 20 hits.
                if (GameManager.Instance.getWanJiaLevel() <= 10)
                {
                    bloodZhi -= 370;
                }
                else
                {
                    bloodZhi -= 300;
                }
            }

            // renwu objects never turn. Others facing forward turn with a one in ten chance (0 to
            // 9 equal to 1) and walk the other way. Once turned, each hit has a one in three
            // chance to stop them and face them forward again.
            if (!(gameObject.name.Contains("renwu")))
            {
                    if (Random.Range(0, 10) == 1 && !ratationFlag)
                    {
                        // Negative speed walks right at 0.04 per step and replaces the speed
                        // picked in Start.
                        speed = -0.04f;
                        transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x, 180, transform.localEulerAngles.z);
                        foreach (Transform tempFangXiang1 in tempFangXiang)
                        {
                            tempFangXiang1.localRotation = Quaternion.Euler(tempFangXiang1.localEulerAngles.x, 180, tempFangXiang1.localEulerAngles.z);
                        }
                        ratationFlag = true;
                    }
                    else if (Random.Range(0, 3) == 2 && ratationFlag)
                    {
                        // Speed stays 0 after this; no branch restores the spawn speed, and a
                        // later turn uses -0.04 again.
                        speed = 0;
                        transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x, 0, transform.localEulerAngles.z);
                    foreach (Transform tempFangXiang1 in tempFangXiang)
                    {
                        tempFangXiang1.localRotation = Quaternion.Euler(tempFangXiang1.localEulerAngles.x, 0, tempFangXiang1.localEulerAngles.z);
                    }
                        ratationFlag = false;
                    }                
            }

            // Flashes red for 0.1 s. Each hit queues its own resumeColor, so with overlapping hits
            // the earliest pending call already turns it white.
            gameObject.GetComponent<SpriteRenderer>().color = Color.red;
            Invoke("resumeColor", 0.1f);

        }

       
    }

    void resumeColor() {
        gameObject.GetComponent<SpriteRenderer>().color = Color.white;
    }

    void closeDead() {
        Destroy(deadShow);
    }
}
