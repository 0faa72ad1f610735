/*
 * Lets the player drag an object. When it is named "rub" and is moving inside a target rectangle,
 * it finishes the rubbing step for the item chosen by GameManager.Instance.selected. Start records
 * the home position, the order and the index i. OnMouseDown swaps the hint "is" for "ib" and lifts
 * the order, OnMouseDrag follows the pointer and runs the movement and rectangle tests, and
 * OnMouseUp puts everything back. Success moves "rub" to a rest spot and removes this component,
 * so later releases no longer return it to Pos.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
public class s4_drag2 : MonoBehaviour
{
        private Vector3 screenPoint;
        private Vector3 offset;
        public Vector3 Pos;
        public int sort;
        public GameObject o;
        public int a;
        public int b;
        public int c;
        public int i;
        public Vector3 vec1;
        public event System.Action ActionDownEvent;
        public event System.Action ActionMoveEvent;
        public event System.Action ActionUpEvent;

        void Start()
        {
                Pos = gameObject.transform.position; 
                sort=GetComponent<tk2dSprite>().SortingOrder;
                // i selects which "ttt", "t" sprites the success step changes.
                this.i = GameManager.Instance.selected;
        }
        void OnMouseDown(){
		
                GameObject.Find("is").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                GameObject.Find("ib").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z));
                gameObject.GetComponent<tk2dSprite>().SortingOrder=400;

		
                if (ActionDownEvent != null)
                {
                        ActionDownEvent();
                }
                
        }
        void OnMouseDrag(){
                Vector3 curScreenPoint = new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z);
                Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
                gameObject.transform.position= new Vector3(curPosition.x,curPosition.y,0);
		 gameObject.transform.position= new Vector3(curPosition.x,curPosition.y,0);
          
                // a and vec1 detect movement between drag frames. In a frame where a is 0, vec1
                // takes the current position and a becomes 1; the comparison below then matches,
                // so a stays 1. For example, at (0, -2) and then (0.1, -2), the second frame sees
                // a change, sets a to 0 and runs the rub test, and the frame after records vec1
                // again.
                if (a==0){
                        vec1 = transform.position;
                        a = 1;
                }
                if (vec1 != transform.position){
                        a=0;
                        b=0;
                }
                // Only an object named "rub" can finish the step, and only at a position strictly
                // inside x (-1.3, 1.06), y (-2.64, -1.83).
                if (gameObject.transform.name=="rub"){
                        if (a==0){
                                if(gameObject.transform.position.x > -1.3f){
				       
                                        if(gameObject.transform.position.y > -2.64f)
                                        {
                                                if(gameObject.transform.position.x < 1.06f){
                                                        if(gameObject.transform.position.y < -1.83f)
                                                        {
                                                                // An order of 60 on "ttt"+i blocks the step; when
                                                                // this block runs it sets that order to 70.
                                                                if (GameObject.Find("ttt"+this.i).GetComponent<tk2dSprite>().SortingOrder!=60){
                                                                        GameObject.Find("brb").GetComponent<AudioSource>().Play();
                                                                        GameObject.Find("is").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                                                                        GameObject.Find("ttt"+this.i).GetComponent<tk2dSprite>().SortingOrder=70;
                                                                        GameObject.Find("ttt"+this.i).GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                                                                        // "ttt"+i is raised to 70 and made opaque while
                                                                        // "t"+i drops to order 0.
                                                                        GameObject.Find("t"+this.i).GetComponent<tk2dSprite>().SortingOrder=0;
                                                                        GameObject.Find("ib").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                                                                        GameObject.Find("it").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
						
                                                                        // "rub" is placed at local (-3.93, -2.23) and its
                                                                        // component removed. Removal is deferred to the end
                                                                        // of the frame, so ActionMoveEvent below still
                                                                        // fires.
                                                                        GameObject.Find("rub").transform.localPosition=new Vector3(-3.93f,-2.23f,0f);
                                                                        Destroy(GameObject.Find("rub").GetComponent<s4_drag2>());	
                                                                }
                                                        }
                                                }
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

                Cursor.visible = true;
                gameObject.GetComponent<tk2dSprite>().SortingOrder=sort;
                // Pos and sort are those recorded in Start, and the hint "is" is shown again.
                gameObject.transform.position = Pos;	
                GameObject.Find("is").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                GameObject.Find("ib").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
		

                if (ActionUpEvent != null)
                {
                        ActionUpEvent();
                }
        }
        public void inn() {

        }
}
