using UnityEngine;
using System.Collections;

public class moveTo : MonoBehaviour
{
	public float x;

	public float y;

	public float returnX;

	public float returnY;

	public float secondTime;

	public float yanshiTime;

	private bool flag;

	public bool noReturn = true;

	public bool startGo = true;

	private void Start()
	{
		this.flag = true;
		if (startGo)
		{
			if (this.yanshiTime <= 0f)
			{
				this.yanshiTime = 0.1f;
			}
			base.Invoke("startMoveTo", this.yanshiTime);
		}
	}

	private void Update()
	{
	}

	internal void startMoveTo()
	{
		if (this.flag)
		{
			this.flag = false;
			if (this.secondTime == 0f)
			{
				this.secondTime = 1f;
			}
			iTween.MoveTo(base.gameObject, new Vector3(this.x, this.y, base.transform.position.z), this.secondTime);
			if (!this.noReturn)
			{
				base.StartCoroutine("returnXY");
			}
			base.Invoke("restart", 1f);
		}
	}

	private void restart()
	{
		this.flag = true;
		if (base.gameObject.name == "manhua4")
		{
			Application.LoadLevel("home");
		}
	}

	private IEnumerator returnXY()
	{
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(base.gameObject, new Vector2(this.returnX, this.returnY), this.secondTime);
		yield break;
	}
}
