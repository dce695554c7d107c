/*
 * Moves the object to (x, y) with iTween after a start delay. If noReturn is false, it tweens the
 * object back to (returnX, returnY) two seconds later. One second after starting it re-arms; until
 * then, flag makes further startMoveTo calls do nothing.
 */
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
		flag = true;
		if (startGo)
		{
			if (yanshiTime <= 0f)
			{
				yanshiTime = 0.1f;
			}
			Invoke("startMoveTo", yanshiTime);
		}
	}

	private void Update()
	{
	}

	internal void startMoveTo()
	{
		if (flag)
		{
			flag = false;
			if (secondTime == 0f)
			{
				secondTime = 1f;
			}
			// Keeps the current z so only x and y change.
			iTween.MoveTo(gameObject, new Vector3(x, y, transform.position.z), secondTime);
			if (!noReturn)
			{
				StartCoroutine("returnXY");
			}
			// After re-arming, an object named manhua4 loads the home scene instead.
			Invoke("restart", 1f);
		}
	}

	private void restart()
	{
		flag = true;
		if (gameObject.name == "manhua4")
		{
			Application.LoadLevel("home");
		}
	}

	private IEnumerator returnXY()
	{
		yield return new WaitForSeconds(2f);
		// The Vector2 converts to a Vector3 with z set to 0, so the return target also resets z.
		iTween.MoveTo(gameObject, new Vector2(returnX, returnY), secondTime);
	}
}
