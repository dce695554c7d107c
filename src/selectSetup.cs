using UnityEngine;

/// <summary>
/// Chooses where a click leads by this object's name: home, level1 or level2. Any other name only
/// closes the select scene.
/// </summary>
public class selectSetup : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	string objName;
	
	public UILabel beishuLabel;
	
	void OnClick()
	{
		
		soundManager.instance.playOnclickSound();
		
		objName=gameObject.name;
		
		if(objName=="home")
		{
			utilJiangShi.instance.showHome();
		}
		else if(objName=="level1")
		{
			utilJiangShi.instance.showLevel();
			
			utilJiangShi.instance.openLevel1Back();
			
			// Level 1 always resets the multiplier type to 0, so the label shows beishus[0].
			GameManager.Instance.setBeiShuType(0);
			
			// The label update, the initPao.init call and the level 1 music all run only when
			// beishuLabel is assigned.
			if(beishuLabel!=null)
			{
				beishuLabel.text=utilJiangShi.instance.beishus[GameManager.Instance.getBeiShuType()]+"";
				utilJiangShi.instance.initPao.init();
				soundManager.instance.playLevel1Music();
			}
			
		}
		else if(objName=="level2")
		{
			utilJiangShi.instance.showLevel();
			utilJiangShi.instance.openLevel2Back();
			soundManager.instance.playLevel2Music();
		}
		// This runs for every name, including names that match no branch.
		utilJiangShi.instance.closeSelectScene();

	}
}
