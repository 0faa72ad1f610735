/*
 * Plays the menu intro as a chain of tweens: the character slides in, its completion calls step1
 * to bounce the title in, and that completion calls step2 to bring in the play and rate buttons
 * together. The button handlers play the scene's "click" sound before they act.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	public GameObject ch;
	public GameObject title;
	public GameObject play;
	public GameObject rate;
	// Use this for initialization
	void Start () {
		Screen.fullScreen=false;
		// The oncomplete name is sent to gameObject, so step1 must keep its name and stay public
		// on this object.
		iTween.MoveTo(ch,iTween.Hash("x",-2.65f,"y",-0.64f,"time",1.5f,"delay",0f,"easetype",iTween.EaseType.linear,"oncomplete","step1", "oncompletetarget", gameObject));
	

	}

	public void step1()
	{
		iTween.MoveTo(title,iTween.Hash("x",2.55f,"y",0.44f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step2", "oncompletetarget", gameObject));

	}
	public void step2()
	{
		iTween.MoveTo(play,iTween.Hash("x",0.46f,"y",-1.55f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete",null, "oncompletetarget", gameObject));
		iTween.MoveTo(rate,iTween.Hash("x",-0.8f,"y",-2.44f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete",null, "oncompletetarget", gameObject));

	}
	public void gonext()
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
	
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
