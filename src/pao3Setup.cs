/*
 * Sends the object to the shared centre target, then after one second to pao3Mubiao, then
 * deactivates it after half a second. Both tweens last time plus a random extra of up to 0.5 s.
 */
using UnityEngine;

public class pao3Setup : MonoBehaviour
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
		Invoke("goTOPao3", 1f);
	}

	internal void goTOPao3()
	{
		iTween.MoveTo(gameObject, new Vector2(utilJiangShi.instance.pao3Mubiao.position.x, utilJiangShi.instance.pao3Mubiao.position.y), time + Random.Range(0f, 0.5f));
		Invoke("close3Jiangli", 0.5f);
	}

	internal void close3Jiangli()
	{
		gameObject.SetActive(false);
	}
}
