/*
 * Tweens the icon to jiangliPaoMuBiao, then after one second on to pao4Mubiao, and switches it off
 * half a second after that. Each move lasts time plus up to 0.5 s of random extra.
 */
using UnityEngine;

public class pao4Setup : MonoBehaviour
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
		Invoke("goTOPao4", 1f);
	}

	internal void goTOPao4()
	{
		iTween.MoveTo(gameObject, new Vector2(utilJiangShi.instance.pao4Mubiao.position.x, utilJiangShi.instance.pao4Mubiao.position.y), time + Random.Range(0f, 0.5f));
		Invoke("close4Jiangli", 0.5f);
	}

	internal void close4Jiangli()
	{
		gameObject.SetActive(false);
	}
}
