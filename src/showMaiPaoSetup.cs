using UnityEngine;

/// <summary>
/// On each enable, hides every paoInfos entry and then shows the one that matches the stored pao
/// type.
/// </summary>
public class showMaiPaoSetup : MonoBehaviour {
	
	public GameObject[] paoInfos;
	
	int tempPaoType;
	
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnEnable()
	{
		
		foreach(GameObject go in paoInfos)
		{
			go.SetActive(false);
		}
		
		tempPaoType=GameManager.Instance.getPaoLeiXing();
	
		// Type n shows entry n-2, so type 4 shows paoInfos[2]. Any type below 2 or above 6 leaves
		// every entry hidden, and paoInfos needs at least five entries.
		switch(tempPaoType)
		{
		case 2:
			paoInfos[0].SetActive(true);
			break;
		case 3:
			paoInfos[1].SetActive(true);
			break;
		case 4:
			paoInfos[2].SetActive(true);
			break;
		case 5:
			paoInfos[3].SetActive(true);
			break;
		case 6:
			paoInfos[4].SetActive(true);
			break;
			
		default:
			break;
		}
	}
	
	void OnDisable()
	{
	}
}
