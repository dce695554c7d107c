/*
 * Moves the object first to the common centre, then after one second to pao5Mubiao, and turns it
 * off half a second later. Tween lengths are time plus a random 0 to 0.5 s.
 */
using UnityEngine;

public class pao5Setup : MonoBehaviour
{
	public float time;

	private void Start()
	{
		goTOZhongXin();
	}

	private void Update()
	{
	}

	internal void goTOZhongXin()
	{
		iTween.MoveTo(gameObject, new Vector2(utilJiangShi.instance.jiangliPaoMuBiao.position.x, utilJiangShi.instance.jiangliPaoMuBiao.position.y), time + Random.Range(0f, 0.5f));
		Invoke("goTOPao5", 1f);
	}

	internal void goTOPao5()
	{
		iTween.MoveTo(gameObject, new Vector2(utilJiangShi.instance.pao5Mubiao.position.x, utilJiangShi.instance.pao5Mubiao.position.y), time + Random.Range(0f, 0.5f));
		Invoke("close5Jiangli", 0.5f);
	}

	internal void close5Jiangli()
	{
		gameObject.SetActive(false);
	}
}
