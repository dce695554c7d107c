using UnityEngine;

public class pao3Setup : MonoBehaviour
{
	public float time;

	private void Start()
	{
		this.goTOZhongXin();
	}

	private void Update()
	{
	}

	internal void goTOZhongXin()
	{
		iTween.MoveTo(base.gameObject, new Vector2(utilJiangShi.instance.jiangliPaoMuBiao.position.x, utilJiangShi.instance.jiangliPaoMuBiao.position.y), this.time + Random.Range(0f, 0.5f));
		base.Invoke("goTOPao3", 1f);
	}

	internal void goTOPao3()
	{
		iTween.MoveTo(base.gameObject, new Vector2(utilJiangShi.instance.pao3Mubiao.position.x, utilJiangShi.instance.pao3Mubiao.position.y), this.time + Random.Range(0f, 0.5f));
		base.Invoke("close3Jiangli", 0.5f);
	}

	internal void close3Jiangli()
	{
		base.gameObject.SetActive(false);
	}
}
