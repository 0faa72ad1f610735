/*
 * Runs a three-stage cleaning sequence in which each stage slides a tool in with iTween, and each
 * tween's oncomplete calls the next step method on this object. Update polls the scene: seven
 * children under t end the basket stage, w1 to w4 faded to zero alpha end the brush stage, and s1
 * to s4 faded end the brush2 stage. The tout, clout and finish flags start true and are cleared on
 * the first trigger, so each exit tween starts once and not on every frame. The last stage shows
 * an ad, plays the ending effects and brings in the next button.
 */
using UnityEngine;

public class s5_bath : MonoBehaviour {
	public GameObject basket;
	public GameObject brush;
	public GameObject brush2;
	public GameObject[] objects;
	public GameObject[] objects2;
	public bool tout;
	public bool clout;
	public bool finish;
	// Use this for initialization
	void Start () {
		GameObject.Find ("i").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		tout = true;
		clout = true;
		finish = true;
		// step1 runs only when this tween finishes, so items get their drag components only after
		// the basket has landed.
		iTween.MoveTo (basket, iTween.Hash ("x", -2.07f, "y", -2.35f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step1", "oncompletetarget", this.gameObject));
	}
	public void step1(){
		objects = GameObject.FindGameObjectsWithTag("trashs");
		
		// Each object tagged trashs gets its own drag component and scale effect.
		foreach (GameObject x in objects) {
			x.AddComponent<ScaleBtnEffect>();
			x.AddComponent<s2_drag>();
		}
	}
	public void step2(){
		iTween.MoveTo (brush, iTween.Hash ("x", -2.07f, "y", -2.35f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step3", "oncompletetarget", this.gameObject));
	}
	public void step3(){
		GameObject.Find ("i").GetComponent<tk2dSprite> ().color= new Color(1f,1f,1f,1f);
		GameObject.Find("w1").AddComponent<ScaleBtnEffect>();
		GameObject.Find("w2").AddComponent<ScaleBtnEffect>();
		GameObject.Find("w3").AddComponent<ScaleBtnEffect>();
		GameObject.Find("w4").AddComponent<ScaleBtnEffect>();
		// Gives the brush s5_drag2, which lowers the alpha of w1 to w4 as they are rubbed. Update
		// watches those alphas.
		brush.AddComponent<s5_drag2> ();
	}
	public void step4(){
		iTween.MoveTo (brush2, iTween.Hash ("x", -2.07f, "y", -2.35f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step5", "oncompletetarget", this.gameObject));
	}
	public void gonext(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Loads scene index 5.
		Application.LoadLevel (5);
	}
	public void step5(){
		GameObject.Find ("s1").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("s2").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("s3").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("s4").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("i").GetComponent<tk2dSprite> ().color= new Color(1f,1f,1f,1f);
		brush2.AddComponent<s5_drag3> ();
	}
	public void step6(){
		TsAdsManager.ShowUnityAd ();
		GameObject.Find ("end").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ends").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.79f, "y", -2.17f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.4f, "y", 1.2f, "time", .9f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
	}
	// Update is called once per frame
	void Update () {
		// The exit tween waits 2 s and then calls step2 to bring in the brush. tout is cleared
		// first, so later frames that still count seven children do not restart the tween.
		if (GameObject.Find ("t").transform.childCount == 7 && tout == true) {
			tout= false;
			iTween.MoveTo (basket, iTween.Hash ("x", -8.79f, "y", -2.5f, "time", 2f, "delay", 2f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step2", "oncompletetarget", this.gameObject));
			GameObject.Find ("well").GetComponent<AudioSource> ().Play ();
		}
		// A w sprite counts as wiped once its alpha is at or below zero. s5_drag2.OnMouseUp uses
		// the same test to decide the hint.
		if (GameObject.Find ("w1").GetComponent<tk2dSprite> ().color.a <= 0f) {
			if (GameObject.Find ("w2").GetComponent<tk2dSprite> ().color.a <= 0f) {
				if (GameObject.Find ("w3").GetComponent<tk2dSprite> ().color.a <= 0f) {
					if (GameObject.Find ("w4").GetComponent<tk2dSprite> ().color.a <= 0f&& clout== true) {
						clout = false;
						GameObject.Find ("well").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("i").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
						iTween.MoveTo (brush, iTween.Hash ("x", -8.79f, "y", -2.5f, "time", 2f, "delay", 2f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step4", "oncompletetarget", this.gameObject));
						GameObject.Find ("i").GetComponent<tk2dSprite> ().color= new Color(1f,1f,1f,0f);
					}
				}
			}
		}
		// The same pattern applies to s1 to s4. finish makes the brush2 exit, and so step6, happen
		// only once.
		if (GameObject.Find ("s1").GetComponent<tk2dSprite> ().color.a <= 0f) {
			if (GameObject.Find ("s2").GetComponent<tk2dSprite> ().color.a <= 0f) {
				if (GameObject.Find ("s3").GetComponent<tk2dSprite> ().color.a <= 0f) {
					if (GameObject.Find ("s4").GetComponent<tk2dSprite> ().color.a <= 0f&& finish== true) {
						finish = false;
						iTween.MoveTo (brush2, iTween.Hash ("x", -8.79f, "y", -2.5f, "time", 2f, "delay", 2f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step6", "oncompletetarget", this.gameObject));
					}
			
				}
			}
		}
	}
}
