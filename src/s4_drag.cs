/*
 * Lets the player drag the chosen item, with its two child sprites, onto "t". A drop there fixes
 * the item in place and tells s4_kitchen, while any other release restores it. The index i comes
 * from GameManager.Instance.selected and picks the hint "i"+i and the sprite "tt"+i. Start records
 * the home position and the sorting orders of the object and its first two children, OnMouseDown
 * raises all three, and OnMouseDrag moves the object and calls place_sprites each frame. On a hit
 * the component removes itself, so later releases no longer restore orders or position.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
public class s4_drag : MonoBehaviour
{
        private Vector3 screenPoint;
        private Vector3 offset;
        public Vector3 Pos;
        public int sort;
        public int sort1;
        public int sort2;
        public GameObject o;
        public int i;
        public event System.Action ActionDownEvent;
        public event System.Action ActionMoveEvent;
        public event System.Action ActionUpEvent;

        void place_sprites(string first_object, string second_object)
        {
       
                // Strict 0.4-unit box around "t": with "t" at (0, 0), both x and y must lie
                // strictly between -0.4 and 0.4.
                if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.4f)
                {
                        if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.4f)
                        {
                                if (GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.4f)
                                {
                                        if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.4f)
                                        {
                                                // Destroy is deferred to the end of the frame, so
                                                // the rest of this block and ActionMoveEvent still
                                                // run.
                                                Destroy(GameObject.Find(first_object).GetComponent<s4_drag>());	
                                                GameObject.Find("i"+this.i).GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                                        
                                                // Takes the order from 400 to 350; the line setting
                                                // 65 below replaces it, since first_object is this
                                                // object's own name as passed from OnMouseDrag.
                                                gameObject.GetComponent<tk2dSprite>().SortingOrder=gameObject.GetComponent<tk2dSprite>().SortingOrder-50;
                                                // "tt"+i at order 60 sits just below the 65 the item
                                                // gets below.
                                                GameObject.Find("tt"+this.i).GetComponent<tk2dSprite>().SortingOrder=60;
                                                GameObject.Find(first_object).transform.parent=GameObject.Find("t").transform;

                                                GameObject.Find("ib").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                                                GameObject.Find("is").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                                              
                                                // This is set after the reparent, so (0.52, -0.18,
                                                // 0) is relative to "t", not world space.
                                                gameObject.transform.localPosition=new Vector3(0.52f,-0.18f,0f); 
                                                // The children keep the orders 350 and 300 from
                                                // OnMouseDown, because OnMouseUp no longer restores
                                                // them.
                                                GameObject.Find(first_object).GetComponent<tk2dSprite>().SortingOrder=65;
                                               
                                                // s4_kitchen.gos is called once, because the
                                                // component is gone before the next drag.
                                                GameObject.Find("s4_kitchen").GetComponent<s4_kitchen>().gos();
                                        }
                                }
                        }
                }
        }
		

        void Start()
        {
                this.i = GameManager.Instance.selected;
                Pos = gameObject.transform.position; 
                sort=GetComponent<tk2dSprite>().SortingOrder;
                // Start needs at least two children carrying a tk2dSprite, read by index through
                // GetChild(0) and GetChild(1).
                sort1=gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder;
                sort2=gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder;
        }
        void OnMouseDown(){
                GameObject.Find("i"+this.i).GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                GameObject.Find("ib").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z));
                gameObject.GetComponent<tk2dSprite>().SortingOrder=400;
                // Orders 400, 350 and 300 keep the item above its children, and all three above
                // the scene, while it is held.
                gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder=350;
                gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder=300;
                if (ActionDownEvent != null)
                {
                        ActionDownEvent();
                }
				
        }
		
        void OnMouseDrag(){
                Vector3 curScreenPoint = new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z);
                Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
                gameObject.transform.position= new Vector3(curPosition.x,curPosition.y,0);
       
                place_sprites(transform.name,"t");

                if (ActionMoveEvent != null)
                {
                        ActionMoveEvent();
                }
        }

        void OnMouseUp(){


                // A release short of "t" shows the item's hint again and hides "ib".
                GameObject.Find("i"+this.i).GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                GameObject.Find("ib").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);

                Cursor.visible = true;
                gameObject.GetComponent<tk2dSprite>().SortingOrder=sort;
                gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder=sort1;
                gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder=sort2;
                gameObject.transform.position = Pos;

                if (ActionUpEvent != null)
                {
                        ActionUpEvent();
                }
        }
        public void inn() {
                
        }
}
