/*
 * Drives the scene as a chain of steps: tweens end by calling the next step on this object, and
 * the drag scripts call back in. Start hides the hint sprites and slides the bowl in, then step1
 * makes each "trashs" object draggable with s3_drag. Update sees nine children under "t", sends
 * the bowl away and reaches step2, which brings in the soap. tapout removes the tap and leads to
 * step3, which gives the soap s3_drag2; its drop calls step4, which gives the wire s3_drag3, and
 * that connection calls step5 to end the task. gonext loads the next level.
 */
using UnityEngine;

public class s3_loud : MonoBehaviour {
        public	GameObject bowl;
        public	GameObject soap;
        public	GameObject tap;
        public	GameObject[] objects;
        public bool clin;
	

        void Start () 
        {
                // clin lets Update start the bowl's exit only once.
                clin = true;
                GameObject.Find("i").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                GameObject.Find("ppp").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                GameObject.Find("i2").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                GameObject.Find("i3").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
                GameObject.Find("i4").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
                // The bowl waits 2 s, slides to (-2.09, -2.4) over 2 s, then calls step1 on this
                // object.
                iTween.MoveTo(bowl,  iTween.Hash("x", -2.09f,
                                                 "y", -2.4f,
                                                 "time", 2f,
                                                 "delay", 2f,
                                                 "easetype", iTween.EaseType.easeInOutCirc,
                                                 "oncomplete", "step1",
                                                 "oncompletetarget", gameObject));
        }
	
        public void step1(){
                // objects holds the tagged pieces found at this moment; step2 uses this same array
                // to strip their drag scripts.
                objects=GameObject.FindGameObjectsWithTag("trashs");


                foreach (GameObject a in objects)
                {
                        a.AddComponent<ScaleBtnEffect>();  
                        // Each s3_drag reparents its piece under "t" when it is dropped in the
                        // bowl, and Update counts those children.
                        a.AddComponent<s3_drag>();                          
                }



        }
        public void step2(){
                // Pieces already dropped removed their own s3_drag, so this only affects pieces
                // still outside the bowl.
                foreach (GameObject a in objects)
                {

                        Destroy(a.GetComponent<s3_drag>()); 
                                                           
                }
                GameObject.Find("o").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                GameObject.Find("cap").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);

                // The soap reaches the bowl's spot (-2.09, -2.4) at 3.5 s (a 2 s delay plus 1.5 s
                // of travel), and step22 then shows the i2 hint.
                iTween.MoveTo(soap,  iTween.Hash("x", -2.09f,
                                                 "y", -2.4f,
                                                 "time", 1.5f,
                                                 "delay", 2f,
                                                 "easetype", iTween.EaseType.easeInOutCirc,
                                                 "oncomplete", "step22",
                                                 "oncompletetarget", gameObject));
        }
        public void step22(){
                GameObject.Find("i2").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
        }
        public void step3(){
                GameObject.Find("i2").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                // Stops any tweens on the soap and the tap before the soap becomes draggable, so
                // no leftover tween moves it during the drag.
                iTween.Stop(soap);
                iTween.Stop(tap);
                soap.AddComponent<ScaleBtnEffect>();
                // tap is reparented under the object named "s3_loud", found by name.
                tap.transform.parent=GameObject.Find("s3_loud").transform;
                soap.AddComponent<s3_drag2>();
        }
        public void step4(){
                // Reached from s3_drag2 when the soap lands in its rectangle; the wire becomes
                // draggable only from here.
                GameObject.Find("wire").AddComponent<s3_drag3>();
                GameObject.Find("i4").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
        }
        public void tapout(){

                GameObject.Find("click").GetComponent<AudioSource>().Play();
                GameObject.Find("i2").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                // The tap leaves for (-8.09, -2.4) over 1 s, and step3 runs when it arrives.
                iTween.MoveTo(tap,  iTween.Hash("x", -8.09f,
                                                "y", -2.4f,
                                                "time", 1f,
                                                "delay", 0f,
                                                "easetype", iTween.EaseType.linear,
                                                "oncomplete", "step3",
                                                "oncompletetarget", gameObject));
        }
	
        public void gonext() {


                GameObject.Find("click").GetComponent<AudioSource>().Play();
          

              // Loads the scene at build index 6.
              Application.LoadLevel(6);
        }
        public void step5(){
                // The tagged objects are looked up again here, so whichever "trashs" objects exist
                // now get LoopRotate.
                objects=GameObject.FindGameObjectsWithTag("trashs");


                foreach (GameObject a in objects)
                {
                        a.AddComponent<LoopRotate>();                    
                }
                GameObject.Find("task1").GetComponent<AudioSource>().Play();
                GameObject.Find("ppp").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                // "next" enters after 1 s and travels for 2.1 s. Meanwhile its scale swings back
                // and forth between its current size and (1.4, 1.2), taking 0.9 s each way, with
                // no end.
                iTween.MoveTo(GameObject.Find("next"),  iTween.Hash("x", 3.79f,
                                                                    "y", -2.17f,
                                                                    "time", 2.1f,
                                                                    "delay", 1f,
                                                                    "easetype", iTween.EaseType.linear,
                                                                    "oncomplete", "",
                                                                    "oncompletetarget", gameObject));
                iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x", 1.4f,
                                                                   "y", 1.2f,
                                                                   "time", 0.9f,
                                                                   "easetype", iTween.EaseType.easeLinear,
                                                                   "loopType", iTween.LoopType.pingPong));

                GameObject.Find("end").GetComponent<ParticleSystem>().Play();
                GameObject.Find("ends").GetComponent<AudioSource>().Play();
        }

        // Update is called once per frame
        void Update () {
		 if (clin){
                // Nine children under "t" means nine pieces have been dropped in. clin is cleared
                // first, so the exit tween starts once rather than every frame.
                if (GameObject.Find("t").transform.childCount==9){
                        
                                clin=false;
                                iTween.MoveTo(bowl,  iTween.Hash("x", -8.09f,
                                                                 "y", -2.4f,
                                                                 "time", 2f,
                                                                 "delay", 2f,
                                                                 "easetype", iTween.EaseType.easeInOutCirc,
                                                                 "oncomplete", "step2",
                                                                 "oncompletetarget", gameObject));
                        
                }
                 }
                // Runs every frame with no guard: once the wire sits under "wirea", this keeps
                // "wirea" opaque and i4 hidden, overriding what s3_drag3's OnMouseUp sets.
                if (GameObject.Find("wirea").transform.childCount==1){
                        GameObject.Find("wirea").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                        GameObject.Find("i4").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                }
        }
}
