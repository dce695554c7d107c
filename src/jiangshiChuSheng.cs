/*
 * Spawns enemies into six lane roots held by utilJiangShi.instance and moves those roots'
 * children. Start sets the instance and queues three spawns per lane, staggered over the first six
 * seconds. Every two seconds after that, initJiangShi may queue one more per lane unless
 * renwuStart is set. Each spawn method picks a prefab from the shared jiangshis array, with the
 * choice widened as the summed JiangBeiShuLiang counts grow, parents it under its lane root and
 * gives it a fixed sorting order. Every physics step the children of roots 1, 4 and 6 shift left
 * and those of 2, 3 and 5 right.
 */
using UnityEngine;

public class jiangshiChuSheng : MonoBehaviour {

    /// <summary>
    /// Set in Start, so the instance started last is the one held here.
    /// </summary>
    public static jiangshiChuSheng instance;

    /// <summary>
    /// Last spawned object; each spawn method overwrites it, and the FixedUpdate loop variable of
    /// the same name hides it there.
    /// </summary>
    GameObject tempObj;

    void Start()
    {
        instance = this;
        
        // Three calls per lane in the windows 0 to 2, 2 to 4 and 4 to 6 seconds, so each lane gets
        // three enemies spread out over time. Invoke by name lets the same method be queued many
        // times.
        Invoke("jiangshi1", Random.Range(0f, 2f));
        Invoke("jiangshi1", Random.Range(2f, 4f));
        Invoke("jiangshi1", Random.Range(4f, 6f));

        Invoke("jiangshi4", Random.Range(0f, 2f));
        Invoke("jiangshi4", Random.Range(2f, 4f));
        Invoke("jiangshi4", Random.Range(4f, 6f));

        Invoke("jiangshi6", Random.Range(0f, 2f));
        Invoke("jiangshi6", Random.Range(2f, 4f));
        Invoke("jiangshi6", Random.Range(4f, 6f));

        Invoke("jiangshi3", Random.Range(0f, 2f));
        Invoke("jiangshi3", Random.Range(2f, 4f));
        Invoke("jiangshi3", Random.Range(4f, 6f));

        Invoke("jiangshi2", Random.Range(0f, 2f));
        Invoke("jiangshi2", Random.Range(2f, 4f));
        Invoke("jiangshi2", Random.Range(4f, 6f));

        Invoke("jiangshi5", Random.Range(0f, 2f));
        Invoke("jiangshi5", Random.Range(2f, 4f));
        Invoke("jiangshi5", Random.Range(4f, 6f));

        // First check at 1 s, then every 2 s. Each check delays its spawns by one more second, so
        // the first repeat spawns land at 2 s, overlapping the staggered start.
        InvokeRepeating("initJiangShi", 1f, 2f);
    }

    void FixedUpdate()
    {
        // Iterating a Transform visits its direct children, so this touches every enemy spawned
        // under the root, not the root itself. The play trigger is set every step, and each child
        // must have an Animator.
        foreach (Transform tempObj in utilJiangShi.instance.tempRoot1)
        {
            tempObj.gameObject.GetComponent<Animator>().SetTrigger("play");
            // A fixed 0.02 per step to the left, added to any movement the child makes itself;
            // roots 2, 3 and 5 below move right instead.
            tempObj.transform.position = new Vector3(tempObj.transform.position.x - 0.02f, tempObj.transform.position.y, tempObj.transform.position.z);
        }
        foreach (Transform tempObj in utilJiangShi.instance.tempRoot4)
        {
            tempObj.gameObject.GetComponent<Animator>().SetTrigger("play");
            tempObj.transform.position = new Vector3(tempObj.transform.position.x - 0.02f, tempObj.transform.position.y, tempObj.transform.position.z);
        }
        foreach (Transform tempObj in utilJiangShi.instance.tempRoot6)
        {
            tempObj.gameObject.GetComponent<Animator>().SetTrigger("play");
            tempObj.transform.position = new Vector3(tempObj.transform.position.x - 0.02f, tempObj.transform.position.y, tempObj.transform.position.z);
        }
        foreach (Transform tempObj in utilJiangShi.instance.tempRoot2)
        {
            tempObj.gameObject.GetComponent<Animator>().SetTrigger("play");
            tempObj.transform.position = new Vector3(tempObj.transform.position.x + 0.02f, tempObj.transform.position.y, tempObj.transform.position.z);
        }
        foreach (Transform tempObj in utilJiangShi.instance.tempRoot3)
        {
            tempObj.gameObject.GetComponent<Animator>().SetTrigger("play");
            tempObj.transform.position = new Vector3(tempObj.transform.position.x + 0.02f, tempObj.transform.position.y, tempObj.transform.position.z);
        }
        foreach (Transform tempObj in utilJiangShi.instance.tempRoot5)
        {
            tempObj.gameObject.GetComponent<Animator>().SetTrigger("play");
            tempObj.transform.position = new Vector3(tempObj.transform.position.x + 0.02f, tempObj.transform.position.y, tempObj.transform.position.z);
        }

        
    }

    /// <summary>
    /// Each lane rolls on its own: Random.Range(0, 10) &gt; 3 keeps 4 to 9, six in ten, so on
    /// average 3.6 of the six lanes spawn per check. None spawn while renwuStart is true.
    /// </summary>
    void initJiangShi()
    {
        if (!utilJiangShi.instance.renwuStart && Random.Range(0, 10) > 3)
        {

            Invoke("jiangshi1", 1f);
        }
        if (!utilJiangShi.instance.renwuStart && Random.Range(0, 10) > 3)
        {

            Invoke("jiangshi4", 1f);
        }
        if (!utilJiangShi.instance.renwuStart && Random.Range(0, 10) > 3)
        {

            Invoke("jiangshi6", 1f);
        }
        if (!utilJiangShi.instance.renwuStart && Random.Range(0, 10) > 3)
        {

            Invoke("jiangshi5", 1f);
        }
        if (!utilJiangShi.instance.renwuStart && Random.Range(0, 10) > 3)
        {

            Invoke("jiangshi3", 1f);
        }
        if (!utilJiangShi.instance.renwuStart && Random.Range(0, 10) > 3)
        {

            Invoke("jiangshi2", 1f);
        }
    }

    /// <summary>
    /// All six spawn methods use the same tiers: the summed JiangBeiShuLiang values cap the prefab
    /// index. Below 3 only index 0; below 10 indices 0 to 1; below 15 up to 2; below 19 up to 3;
    /// below 100 up to 4. At 100 or more the whole array is open. E.g. a sum of 12 gives a cap of
    /// 3, so index 0, 1 or 2.
    /// </summary>
    void jiangshi1()
    {
        int jiangshiPanDuanMax = utilJiangShi.instance.jiangshis.Length;
        if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 3)
        {
            // Random.Range(0, 0) returns 0, so this tier always yields the first prefab.
            jiangshiPanDuanMax = 0;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 10)
        {
            jiangshiPanDuanMax = 2;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 15)
        {
            jiangshiPanDuanMax = 3;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 19)
        {
            jiangshiPanDuanMax = 4;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 100)
        {
            // jiangshis needs at least five entries for this tier. Only the untouched starting
            // value, the full length, reaches prefabs beyond index 4.
            jiangshiPanDuanMax = 5;
        }

        // Spawned at the root's position. A jiangshiBlood on the prefab reads its parent's name in
        // Start, which runs after Instantiate returns, so the parent set on the next line is
        // already in place by then.
        tempObj = (GameObject)Instantiate(utilJiangShi.instance.jiangshis[Random.Range(0, jiangshiPanDuanMax)], utilJiangShi.instance.tempRoot1.position, Quaternion.identity);
        tempObj.transform.parent = utilJiangShi.instance.tempRoot1;
        // The orders run -16, -15, -14, -13, -12, -11 for roots 1, 2, 5, 4, 6 and 3, so
        // overlapping lanes always stack the same way.
        tempObj.GetComponent<SpriteRenderer>().sortingOrder = -16;



    }

    /// <summary>
    /// Same tiers as jiangshi1; this lane's root moves its children right in FixedUpdate.
    /// </summary>
    void jiangshi2()
    {
        int jiangshiPanDuanMax = utilJiangShi.instance.jiangshis.Length;
        if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 3)
        {
            jiangshiPanDuanMax = 0;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 10)
        {
            jiangshiPanDuanMax = 2;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 15)
        {
            jiangshiPanDuanMax = 3;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 19)
        {
            jiangshiPanDuanMax = 4;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 100)
        {
            jiangshiPanDuanMax = 5;
        }

        // Order -15, one above lane 1.
        tempObj = (GameObject)Instantiate(utilJiangShi.instance.jiangshis[Random.Range(0, jiangshiPanDuanMax)], utilJiangShi.instance.tempRoot2.position, Quaternion.identity);
        tempObj.transform.parent = utilJiangShi.instance.tempRoot2;
        tempObj.GetComponent<SpriteRenderer>().sortingOrder = -15;
    }

    /// <summary>
    /// Lane 5, also moving right, sorted at -14.
    /// </summary>
    void jiangshi5()
    {
        int jiangshiPanDuanMax = utilJiangShi.instance.jiangshis.Length;
        if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 3)
        {
            jiangshiPanDuanMax = 0;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 10)
        {
            jiangshiPanDuanMax = 2;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 15)
        {
            jiangshiPanDuanMax = 3;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 19)
        {
            jiangshiPanDuanMax = 4;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 100)
        {
            jiangshiPanDuanMax = 5;
        }

        tempObj = (GameObject)Instantiate(utilJiangShi.instance.jiangshis[Random.Range(0, jiangshiPanDuanMax)], utilJiangShi.instance.tempRoot5.position, Quaternion.identity);
        tempObj.transform.parent = utilJiangShi.instance.tempRoot5;
        tempObj.GetComponent<SpriteRenderer>().sortingOrder = -14;
    }

    /// <summary>
    /// Lane 4, moving left, sorted at -13; its tier thresholds must stay in step with the other
    /// five copies.
    /// </summary>
    void jiangshi4()
    {
        int jiangshiPanDuanMax = utilJiangShi.instance.jiangshis.Length;
        if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 3)
        {
            jiangshiPanDuanMax = 0;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 10)
        {
            jiangshiPanDuanMax = 2;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 15)
        {
            jiangshiPanDuanMax = 3;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 19)
        {
            jiangshiPanDuanMax = 4;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 100)
        {
            jiangshiPanDuanMax = 5;
        }

        tempObj = (GameObject)Instantiate(utilJiangShi.instance.jiangshis[Random.Range(0, jiangshiPanDuanMax)], utilJiangShi.instance.tempRoot4.position, Quaternion.identity);
        tempObj.transform.parent = utilJiangShi.instance.tempRoot4;
        tempObj.GetComponent<SpriteRenderer>().sortingOrder = -13;
    }

    /// <summary>
    /// Lane 6, moving left, sorted at -12.
    /// </summary>
    void jiangshi6()
    {
        int jiangshiPanDuanMax = utilJiangShi.instance.jiangshis.Length;

        if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 3)
        {
            jiangshiPanDuanMax = 0;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 10)
        {
            jiangshiPanDuanMax = 2;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 15)
        {
            jiangshiPanDuanMax = 3;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 19)
        {
            jiangshiPanDuanMax = 4;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 100)
        {
            jiangshiPanDuanMax = 5;
        }

        tempObj = (GameObject)Instantiate(utilJiangShi.instance.jiangshis[Random.Range(0, jiangshiPanDuanMax)], utilJiangShi.instance.tempRoot6.position, Quaternion.identity);
        tempObj.transform.parent = utilJiangShi.instance.tempRoot6;
        tempObj.GetComponent<SpriteRenderer>().sortingOrder = -12;
    }

    /// <summary>
    /// Lane 3, moving right, sorted highest of the six at -11, so it draws over the others.
    /// </summary>
    void jiangshi3()
    {
        int jiangshiPanDuanMax = utilJiangShi.instance.jiangshis.Length;
        if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 3)
        {
            jiangshiPanDuanMax = 0;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 10)
        {
            jiangshiPanDuanMax = 2;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 15)
        {
            jiangshiPanDuanMax = 3;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 19)
        {
            jiangshiPanDuanMax = 4;
        }
        else if (GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() < 100)
        {
            jiangshiPanDuanMax = 5;
        }

        tempObj = (GameObject)Instantiate(utilJiangShi.instance.jiangshis[Random.Range(0, jiangshiPanDuanMax)], utilJiangShi.instance.tempRoot3.position, Quaternion.identity);
        tempObj.transform.parent = utilJiangShi.instance.tempRoot3;
        tempObj.GetComponent<SpriteRenderer>().sortingOrder = -11;
    }


}
