/*
 * Flies the icon to jiangliPaoMuBiao and, one second later, to pao6Mubiao, then hides it half a
 * second after that. Each tween runs for time plus a random 0 to 0.5 s.
 */
using UnityEngine;

public class pao6Setup : MonoBehaviour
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
		Invoke("goTOPao6", 1f);
	}

	internal void goTOPao6()
	{
		iTween.MoveTo(gameObject, new Vector2(utilJiangShi.instance.pao6Mubiao.position.x, utilJiangShi.instance.pao6Mubiao.position.y), time + Random.Range(0f, 0.5f));
		Invoke("close6Jiangli", 0.5f);
	}

	internal void close6Jiangli()
	{
		gameObject.SetActive(false);
	}
}
