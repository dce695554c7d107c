using UnityEngine;

public class pao2Setup : MonoBehaviour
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
		base.Invoke("goTOPao2", 1f);
	}

	internal void goTOPao2()
	{
		iTween.MoveTo(base.gameObject, new Vector2(utilJiangShi.instance.pao2Mubiao.position.x, utilJiangShi.instance.pao2Mubiao.position.y), this.time + Random.Range(0f, 0.5f));
		base.Invoke("close2Jiangli", 0.5f);
	}

	internal void close2Jiangli()
	{
		base.gameObject.SetActive(false);
	}
}
