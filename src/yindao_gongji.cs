using UnityEngine;

public class yindao_gongji : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Moves the tutorial on by hiding the target step and showing the cannon-change step.
	/// </summary>
	internal void nextYindao() {
		utilJiangShi.instance.yindao_mubiao.SetActive(false);
		utilJiangShi.instance.yindao_huanpao.SetActive(true);
	}
}
