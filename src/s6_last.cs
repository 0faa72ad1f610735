/*
 * Runs a two-stage drag scene driven by GameManager.Instance.count. Start resets the count and
 * makes every "mud"-tagged object draggable. At a count of 6 those drags are removed and stopped,
 * the bowl tweens over, and step1 then makes "trashs"-tagged objects draggable. At 12 the bowl
 * tweens away and step2 plays the end effects and brings in the "next" button, whose gonext loads
 * scene 7.
 */
using UnityEngine;

public class s6_last : MonoBehaviour {

    public GameObject bowl;

    public GameObject[] objects;
    public GameObject[] objects2;

    /// <summary>
    /// One-shot flags: finsih guards the count-12 stage and f the count-6 stage; Start sets both to
    /// true.
    /// </summary>
    public bool finsih = false;
    public bool f = false;
	void Start () {
        finsih = true;
        f= true;
           objects2 = GameObject.FindGameObjectsWithTag("mud");
       foreach(GameObject obj in objects2){
        
            obj.AddComponent<ScaleBtnEffect>();
           obj.AddComponent<s6_drag>();
       } 
       GameManager.Instance.count= 0;        
    }

    public void step1(){
        objects = GameObject.FindGameObjectsWithTag("trashs");


       foreach(GameObject obj in objects){
     
            obj.AddComponent<ScaleBtnEffect>();
            obj.AddComponent<s6_drag>();
       }
    }

    public void step2(){

        GameObject.Find("end").GetComponent<ParticleSystem>().Play();  
        GameObject.Find("ends").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",3.79f ,"y",-2.17f, "time",2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.4f, "y", 1.2f, "time", 0.9f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
      
    }

    public void gonext()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Application.LoadLevel(7);
        
    }
	
	// Update is called once per frame
	void Update () {
	
        // count is compared with == and each s6_drag match adds exactly one, so each stage fires
        // on the frame the counter reaches its value, and the flag stops repeats while it stays
        // there.
        if(GameManager.Instance.count == 12 && finsih)
        {
            finsih = false;
            iTween.MoveTo(bowl, iTween.Hash("x",-7.78f ,"y",-2.64f, "time",1.5f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step2", "oncompletetarget", gameObject));      
        }
        if(GameManager.Instance.count == 6 && f)
        {
            f =false;
              foreach(GameObject obj in objects2){
    
            Destroy(obj.GetComponent<s6_drag>());
            iTween.Stop(obj);
             
       }

            iTween.MoveTo(bowl, iTween.Hash("x",-1.78f ,"y",-2.64f, "time",1.5f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step1", "oncompletetarget", gameObject));   
            
        }
	}
}
