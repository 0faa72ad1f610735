/*
 * Runs the second task scene as a fixed sequence, advancing through iTween oncomplete callbacks
 * and one-shot flags checked in Update. The basket comes in and step1 makes the "trashs" objects
 * draggable. Eight children under "t" send the basket away, and step2 brings in the bowl, whose
 * arrival lets step3 enable the "dragger" objects. Six children under "tb" send the bowl away, and
 * step4 and step5 bring in the brush. Once w1, w2 and w4 have faded, item3 is enabled. win then
 * brings in the dialog and brush2. When "bub" and "bub2" reach full opacity, the shower comes in,
 * and when they fade again step99 ends the scene. Hints i to i4 are shown and hidden along the
 * way.
 */
using UnityEngine;

public class s2_bed : MonoBehaviour {

	public GameObject basket;
	public GameObject bowl;
	public GameObject brush;
	public GameObject dialog;
	public GameObject brush2;
	public GameObject shower;

	
	public GameObject[] objects;
	public GameObject[] objects2;
	public bool tout;
	public bool clout;
	public bool wet;
	public bool bout;
	public bool finish;
	// Use this for initialization
	void Start () {
		// Shows the interstitial loaded last when this scene opens.
		TsAdsManager.ShowAdmobInterstitial();
		// item3 stays disabled until Update sees the three marks faded, and win disables it again
		// after one use.
		GameObject.Find("item3").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("i").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find("i2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find("i3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find("i4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		// The shared count is cleared on entry, as s1_counter does.
		GameManager.Instance.count=0;
		// Each flag below guards one Update goal so that it fires once.
		tout=true;
		clout=true;
		wet=true;
		bout=true;
		finish=true;
		iTween.MoveTo(basket,iTween.Hash("x",1.69f,"y",-2.23f,"time",1f,"delay",0f,"easetype",iTween.EaseType.linear,"oncomplete","step1", "oncompletetarget", gameObject));
		
	}
	
	public void step1()
	{
		// Same tag as the first scene, but here Update waits for eight children under "t" instead
		// of five.
		objects = GameObject.FindGameObjectsWithTag("trashs");
		foreach (GameObject item in objects)
		{	
			item.AddComponent<ScaleBtnEffect>();
			item.AddComponent<s2_drag>();
		}	
	}
	public void step2()
	{
		iTween.MoveTo(bowl,iTween.Hash("x",1.69f,"y",-2.23f,"time",1f,"delay",0f,"easetype",iTween.EaseType.linear,"oncomplete","step3", "oncompletetarget", gameObject));

	}
	
	public void step3()
	{
		objects2 = GameObject.FindGameObjectsWithTag("dragger");
		foreach (GameObject item in objects2)
		{	
			item.AddComponent<ScaleBtnEffect>();
			item.AddComponent<s2_drag2>();
		}	

	}
	public void step4()
	{
		iTween.MoveTo(brush,iTween.Hash("x",1.69f,"y",-2.23f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step5", "oncompletetarget", gameObject));

	}
	
	public void step5()
	{
		GameObject.Find("i").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		brush.AddComponent<s2_drag3>();

		// w1, w2 and w4 get the button effect, and Update waits until all three reach alpha 0 or
		// below.
		GameObject.Find("w1").AddComponent<ScaleBtnEffect>();

		GameObject.Find("w2").AddComponent<ScaleBtnEffect>();

		GameObject.Find("w4").AddComponent<ScaleBtnEffect>();


	}
	public void step6()
	{
		
		// Swaps hint i for i2 once the brush has left.
		GameObject.Find("i").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find("i2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);

	}
	public void step7()
	{
		iTween.MoveTo(brush2,iTween.Hash("x",3.46f,"y",0f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step8", "oncompletetarget", gameObject));	
	}
	public  void step8()
	{
		// Shows hint i3 first, then makes brush2 draggable.
		GameObject.Find("i3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		brush2.AddComponent<s2_drag4>();
	}
	public void step9()
	{
		GameObject.Find("i3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		iTween.MoveTo(shower,iTween.Hash("x",-3.54f,"y",0.86f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step10", "oncompletetarget", gameObject));
	}
	public void step10()
	{
		GameObject.Find("i4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		shower.AddComponent<s2_drag5>();
	}
	public void win()
	{
		GameObject.Find("item3").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("i2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		// The dialog's arrival calls step7, which brings in brush2.
		iTween.MoveTo(dialog,iTween.Hash("x",0.12f,"y",0.58f,"time",2f,"delay",0f,"easetype",iTween.EaseType.linear,"oncomplete","step7", "oncompletetarget", gameObject));
	}
	
	public void gonext()
	{

		GameObject.Find("click").GetComponent<AudioSource>().Play();
				Application.LoadLevel(3);


	}


	/// <summary>
	/// Final step: the next button moves in and pulses on a ping-pong loop while the end particles
	/// and sound play.
	/// </summary>
	public void step99()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.79f,"y",-2.17f,"time",2.1f,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete",null, "oncompletetarget", gameObject));	
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.4f,"y",1.2f,"time",0.9f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
		GameObject.Find("end").GetComponent<ParticleSystem>().Play();
		GameObject.Find("ends").GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		// Child counts are read every frame, and the latch keeps the basket's exit tween from
		// being started again.
		if (GameObject.Find("t").transform.childCount==8 && tout==true)
		{
			tout=false;
			GameObject.Find("well").GetComponent<AudioSource>().Play();
			iTween.MoveTo(basket,iTween.Hash("x",-8.79f,"y",-2.5f,"time",2f,"delay",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step2", "oncompletetarget", gameObject));
		}
		if (GameObject.Find("tb").transform.childCount==6 && clout==true)
		{
			clout=false;
			GameObject.Find("well").GetComponent<AudioSource>().Play();
			iTween.MoveTo(bowl,iTween.Hash("x",-8.79f,"y",-2.5f,"time",2f,"delay",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step4", "oncompletetarget", gameObject));
		}	
		// The wet latch sits only on the innermost test, so all three alphas are read again each
		// frame until it fires.
		if (GameObject.Find("w1").GetComponent<tk2dSprite>().color.a<=0 )
		{
			if (GameObject.Find("w2").GetComponent<tk2dSprite>().color.a<=0)
			{
				if (GameObject.Find("w4").GetComponent<tk2dSprite>().color.a<=0  && wet ==true)
				{

					wet=false;
					GameObject.Find("item3").GetComponent<tk2dButton>().enabled=true;
					GameObject.Find("well").GetComponent<AudioSource>().Play();
					iTween.MoveTo(brush,iTween.Hash("x",-8.79f,"y",-2.5f,"time",2f,"delay",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step6", "oncompletetarget", gameObject));
					GameObject.Find("i").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
				}
			}
		}
		// bout clears in the same frame in which both bubbles read alpha 1 or more, so the lower
		// block cannot fire until they fall back to 0 or below.
		if (bout==true)
		{
			if (GameObject.Find("bub").GetComponent<tk2dSprite>().color.a>=1)
			{
				if (GameObject.Find("bub2").GetComponent<tk2dSprite>().color.a>=1)
				{
					bout=false;
					GameObject.Find("i3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
					GameObject.Find("well").GetComponent<AudioSource>().Play();
					iTween.MoveTo(brush2,iTween.Hash("x",-8.79f,"y",-2.5f,"time",2f,"delay",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step9", "oncompletetarget", gameObject));	
					GameObject.Find("i3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);

				}
			}
		}

		if (bout==false)
		{
			if (GameObject.Find("bub").GetComponent<tk2dSprite>().color.a<=0)
			{
				if (GameObject.Find("bub2").GetComponent<tk2dSprite>().color.a<=0 && finish ==true)
				{
					GameObject.Find("i4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
					finish=false;
					// The shower leaves after a 1 second delay and the dialog after 2 seconds, and
					// the dialog's arrival at x 11.79 calls step99.
					iTween.MoveTo(shower,iTween.Hash("x",-8.79f,"y",-2.5f,"time",2f,"delay",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete",null, "oncompletetarget", gameObject));
					iTween.MoveTo(dialog,iTween.Hash("x",11.79f,"y",-2.5f,"time",2f,"delay",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step99", "oncompletetarget", gameObject));
					GameObject.Find("i4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
					

				}
			}
		}	
	}
	
	
}
