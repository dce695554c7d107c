/*
 * Plays the click and reward sounds, then forwards the click to the shared baoxiangPage.
 */
using UnityEngine;

public class openScalePage : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnClick()
	{
		soundManager.instance.playOnclickSound();
		soundManager.instance.playGetDadaoJiangLiSound();
		utilJiangShi.instance.baoxiangPage.OnClick();
	}
}
