using UnityEngine;

public class levelManager : MonoBehaviour {

    public UILabel wanjiaLevel;

    // Use this for initialization
    void Start()
    {

        wanjiaLevel.text = GameManager.Instance.getWanJiaLevel() + "";

        // Reads the bar value 0.2 seconds after start, not immediately.
        Invoke("getLevelValue",0.2f);

    }

    // Update is called once per frame
    void Update()
    {

    }

    void getLevelValue()
    {
        gameObject.GetComponent<UISlider>().sliderValue =  utilJiangShi.instance.getLevelValue();
    }


}
