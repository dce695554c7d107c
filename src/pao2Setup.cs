/*
 * Flies a reward icon to the shared centre point, then after one second to pao2Mubiao, and hides
 * it half a second later. Each tween takes time plus a random 0 to 0.5 s, while the delays stay
 * fixed.
 */
using UnityEngine;

public class pao2Setup : MonoBehaviour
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
		Invoke("goTOPao2", 1f);
	}

	internal void goTOPao2()
	{
		iTween.MoveTo(gameObject, new Vector2(utilJiangShi.instance.pao2Mubiao.position.x, utilJiangShi.instance.pao2Mubiao.position.y), time + Random.Range(0f, 0.5f));
		Invoke("close2Jiangli", 0.5f);
	}

	internal void close2Jiangli()
	{
		gameObject.SetActive(false);
	}
}
