/*
 * Lets the player drag the soap into a fixed rectangle. A drop there plays the soap's scripted
 * animation and moves the game on, while any other release sends it back. Start records the home
 * position and sorting order, OnMouseDown and OnMouseDrag move the object with the pointer, and
 * each drag frame tests the rectangle. On a hit the component removes itself, so later releases no
 * longer snap it back and the tweens decide where it ends; s3_loud.step4 then hands control to the
 * wire step. The three events fire after each handler's own work.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
public class s3_drag2 : MonoBehaviour
{
        private Vector3 screenPoint;
        private Vector3 offset;
        public Vector3 Pos;
        public int sort;
        public GameObject o;
        public int a;
        public int b;
        public int c;
        public Vector3 vec1;
        public event System.Action ActionDownEvent;
        public event System.Action ActionMoveEvent;
        public event System.Action ActionUpEvent;
		
        /// <summary>
        /// Runs once when the component is added, so Pos and sort are the position and order at
        /// that moment.
        /// </summary>
        void Start()
        {
                Pos = gameObject.transform.position; 
                sort=GetComponent<tk2dSprite>().SortingOrder;
        }
        void OnMouseDown(){
                // Stops any tween still running on this object, so a move or scale in progress
                // does not fight the pointer.
                iTween.Stop(gameObject);
                GameObject.Find("i3").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                // offset keeps the grab point under the pointer. screenPoint is not assigned in
                // this class, so the depth passed is 0.
                offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z));
                // Order 400 lifts the soap above the other sprites while it is held; OnMouseUp
                // restores sort.
                gameObject.GetComponent<tk2dSprite>().SortingOrder=400;
                if (ActionDownEvent != null)
                {
                        ActionDownEvent();
                }
        }
        public void step1(){
                GameObject.Find("i4").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
        }
        void OnMouseDrag(){
                Vector3 curScreenPoint = new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z);
                Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
                // z is forced to 0 whatever depth the camera conversion gives.
                gameObject.transform.position= new Vector3(curPosition.x,curPosition.y,0);
	
                // The target is the open box x in (-3.12, -2.2), y in (0.35, 0.99). For example,
                // (-2.5, 0.6) hits, but (-2.2, 0.6) does not, because the bounds are strict.
                if(gameObject.transform.position.x > -3.12f){
                        if(gameObject.transform.position.y > 0.35f){
                                if(gameObject.transform.position.x < -2.2f){
                                        if(gameObject.transform.position.y < 0.99f){
                                                iTween.Stop(gameObject);
                                                // Destroy takes effect at the end of the frame, so
                                                // the rest of this handler, including
                                                // ActionMoveEvent, still runs, while later releases
                                                // no longer return the soap to Pos.
                                                Destroy(gameObject.GetComponent<s3_drag2>());
                                                GameObject.Find("i3").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                                                gameObject.transform.position=new Vector3(-1.72f,0.82f,0f);
                                                // Timeline from the drop: tilt to 62.665 degrees
                                                // from 0 to 1 s, tilt back to 0 from 1.5 to 2.5 s,
                                                // then slide to (-8.09, -2.4) from 3.5 to 5.5 s.
                                                iTween.RotateTo(gameObject, iTween.Hash("Z", 62.665, "time", 1f, "easetype",iTween.EaseType.linear, "oncomplete", "",
                                                                                        "oncompletetarget", gameObject));
                                                GameObject.Find("ssss").GetComponent<ParticleSystem>().Play();
                                                iTween.RotateTo(gameObject, iTween.Hash("Z", 0, "time", 1f, "easetype",iTween.EaseType.linear,
                                                                                        "delay", 1.5f,
                                                                                        "oncomplete","",
                                                                                        "oncompletetarget", gameObject));					 
                                                iTween.MoveTo(gameObject,iTween.Hash("x", -8.09f,
                                                                                     "y", -2.4f,
                                                                                     "time", 2f,
                                                                                     "delay", 3.5f,
                                                                                     "easetype", iTween.EaseType.easeInOutCirc,
                                                                                     "oncomplete", "step1",
                                                                                     "oncompletetarget", gameObject));

                                                // s3_loud.step4 adds the s3_drag3 wire drag and
                                                // shows the i4 hint, so the next step opens as soon
                                                // as the soap lands.
                                                GameObject.Find("s3_loud").GetComponent<s3_loud>().step4();
                                        }
                                }
                        }
                }
		
                if (ActionMoveEvent != null)
                {
                        ActionMoveEvent();
                }
        }
        void OnMouseUp(){
                GameObject.Find("i3").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                Cursor.visible = true;
                gameObject.GetComponent<tk2dSprite>().SortingOrder=sort;
                gameObject.transform.position = Pos;
                // Each release adds one more ScaleBtnEffect component to this object.
                gameObject.AddComponent<ScaleBtnEffect>();
                if (ActionUpEvent != null)
                {
                        ActionUpEvent();
                }
        }
        public void inn() {

        }
}
