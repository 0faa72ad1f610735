/*
 * Runs the first task scene: after the basket tweens in, step1 makes every "trashs" object
 * draggable with s1_drag. Update checks two goals each frame. When "t" has five children, which
 * s1_drag adds by reparenting, the basket leaves and step2 makes the "dragger" objects draggable
 * with s1_drag2. When the shared count reaches 9, which s1_drag2 raises once per placement, the
 * finish effects and the next button appear. tout and finsih are one-shot latches, so each goal
 * fires once.
 */
using UnityEngine;

public class s1_counter : MonoBehaviour {

	public GameObject basket;
	public GameObject[] objects;
	public GameObject[] objects2;
	public bool tout;
	public bool finsih;
	void Start () {
		GameObject.Find("i").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		tout=true;
		finsih=true;
		GameManager.Instance.count=0;
		iTween.MoveTo(basket,iTween.Hash("x",-1.79f,"y",-2.5f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step1", "oncompletetarget", gameObject));

	}

	public void step1()
	{
		objects = GameObject.FindGameObjectsWithTag("trashs");
		foreach (GameObject item in objects)
		{	
			item.AddComponent<ScaleBtnEffect>();
			item.AddComponent<s1_drag>();
		}	
	}
	public void step2()
	{
		objects2 = GameObject.FindGameObjectsWithTag("dragger");
		foreach (GameObject item in objects2)
		{	
			item.AddComponent<ScaleBtnEffect>();
			item.AddComponent<s1_drag2>();
		}	
		// objects is still the array from step1, so trash already in the basket loses its
		// ScaleBtnEffect too.
		foreach (GameObject item in objects)
		{
			Destroy(item.GetComponent<ScaleBtnEffect>());
		}
	}

	public void gonext()
	{
		
		GameObject.Find("click").GetComponent<AudioSource>().Play();
				Application.LoadLevel(2);


	}

	
	// Update is called once per frame
	void Update () {
		if (GameObject.Find("t").transform.childCount==5  && tout==true)
		{
			tout=false;
			GameObject.Find("well").GetComponent<AudioSource>().Play();
			iTween.MoveTo(basket,iTween.Hash("x",-8.79f,"y",-2.5f,"time",2f,"delay",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step2", "oncompletetarget", gameObject));
		}
		if (GameManager.Instance.count==9 && finsih==true)
		{
			finsih=false;
			GameObject.Find("end").GetComponent<ParticleSystem>().Play();
			GameObject.Find("ends").GetComponent<AudioSource>().Play();

			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.79f,"y",-2.17f,"time",2.1f,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete",null, "oncompletetarget", gameObject));	
			iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.4f,"y",1.2f,"time",0.9f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));


		}
	}
	

}
