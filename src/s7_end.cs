/*
 * Animates the end screen. Start walks chr into place over 1.5 seconds and starts c1 and c2 on
 * endless 5-second moves. When chr arrives, iTween calls btns. btns shows a Chartboost ad through
 * TsAdsManager, plays the end particles and sound, and slides in the home, replay and rate buttons
 * after a one-second delay. The button handlers each play a click sound, then load scene 0, load
 * scene 1, or call TsAdsManager.RateUs.
 */
using UnityEngine;

public class s7_end : MonoBehaviour {

    public GameObject home;
    public GameObject replay;
    public GameObject rate;

    public GameObject chr;
    public GameObject c1;
    public GameObject c2;
	void Start () {
   // iTween resolves the "btns" string as a method on this object, so renaming btns would break
   // the sequence.
   iTween.MoveTo(chr, iTween.Hash("x",-3.7865f ,"y",-1.21f, "time",1.5f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "btns", "oncompletetarget", gameObject));
   // LoopType.loop restarts the move from its starting point each time it completes.
   iTween.MoveTo(c1, iTween.Hash("x",-5.7f ,"y",-0.49f, "time",5f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.loop, "oncomplete", "", "oncompletetarget", gameObject));
   iTween.MoveTo(c2, iTween.Hash("x",5.7f ,"y",-0.3f, "time",5f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.loop, "oncomplete", "", "oncompletetarget", gameObject));
	}
    
    public void btns(){
        TsAdsManager.ShowChartboost();   
        GameObject.Find("end").GetComponent<ParticleSystem>().Play();  
        GameObject.Find("ends").GetComponent<AudioSource>().Play();
        
        iTween.MoveTo(home ,iTween.Hash("x",1.82f ,"y",0.84f, "time",2.5f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(replay, iTween.Hash("x",-0.42f ,"y",0.84f, "time",2.5f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(rate, iTween.Hash("x",0.68f ,"y",-0.53f, "time",2.5f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step1", "oncompletetarget", gameObject));
  
    }

    public void goh()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Application.LoadLevel(0);
        
    }
    public void gor()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Application.LoadLevel(1);
        
    }
    public void rateus()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play(); 
        TsAdsManager.RateUs();
    }
	// Update is called once per frame
	void Update () {

	
	}
}
