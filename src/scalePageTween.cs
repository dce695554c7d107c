using UnityEngine;
using System.Collections;

/// <summary>
/// Opens or closes a page with an iTween spring scale when clicked. While canShoot is false, Update
/// keeps the shooting collider and the home page colliders disabled every frame. The close
/// coroutine hides a page whose isOpen is false 0.15 s after the click and turns those colliders
/// back on.
/// </summary>
public class scalePageTween : MonoBehaviour {
		
		public GameObject pageGo;
		public bool isOpen;

		public float x;
		public float y;
		public float scaleX;
		public float scaleY;
		public float secondTime;
		public bool waiting;
		
	public bool canShoot;
		Hashtable args;
	
		void Start () {
			
		
			
		}
		void Update () {
			// This runs every frame, so the colliders stay off even if other code re-enables them.
			if(!canShoot)
			{
				utilJiangShi.instance.daZiDanCollider.enabled=false;
				foreach(Collider c in utilJiangShi.instance.homePageCollider)
				{
					c.enabled=false;
				}
				
			}
		}
	internal void OnClick()
	{
		
		soundManager.instance.playOnclickSound();
		
		// A secondTime of 0 is replaced by 1 s for the tween duration.
		if(secondTime==0f)
		{
			secondTime=1f;
		}
		

		if(isOpen)
		{
			pageGo.SetActive(true);
		}
		
		// When waiting is true, no tween or close runs; an open page is still shown.
		if(!waiting)
		{
			args = new Hashtable ();
			args.Add ("time", secondTime);
			args.Add ("easetype", iTween.EaseType.spring);
			
			args.Add ("x", x);
			args.Add ("y", y);
			args.Add("scale", new Vector3 (scaleX, scaleY, 1));
			
			iTween.ScaleTo(pageGo,args);

			StartCoroutine("close");
		}
	}
	IEnumerator close()
	{

		// After 0.15 s the page is hidden, which can happen before a 1 s spring tween ends.
		yield return new WaitForSeconds(0.15f);
		if(!isOpen)
		{
			pageGo.SetActive(false);
			
			utilJiangShi.instance.daZiDanCollider.enabled=true;
			foreach(Collider c in utilJiangShi.instance.homePageCollider)
			{
				c.enabled=true;
			}
		}
		
	}
}
