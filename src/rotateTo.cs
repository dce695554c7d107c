using UnityEngine;

public class rotateTo : MonoBehaviour {

	public GameObject temp;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate()
	{
	
	}
	


   void OnPress(bool isDown)
   {
       if(isDown)
       {
			Vector2 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
       
	
	
		 
		 
	        Vector3 joinVec = new Vector3 (mousePosition.x-0f, mousePosition.y-0f, 0) - transform.position;
	        // Vector3.Angle has no sign and ranges from 0 to 180. A point straight above gives 90
	        // and a z rotation of 0, and a point below gives the same angle as its mirror above.
	        float angle = Vector3.Angle (joinVec, Vector3.right);
			
		iTween.RotateTo(gameObject,new Vector3(0,0,angle-90f),0.001f);

       }
   }
	
}
