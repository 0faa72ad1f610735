using UnityEngine;


/// <summary>
/// Drag handler for the pieces tagged "trashs"; dropping one within 0.4 units of "t" on both axes
/// reparents it under "t", and s3_loud counts those children.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class s3_drag : MonoBehaviour
{
        private Vector3 screenPoint;
        private Vector3 offset;
        public Vector3 Pos;
        public int sort;
        public GameObject o;
        public event System.Action ActionDownEvent;
        public event System.Action ActionMoveEvent;
        public event System.Action ActionUpEvent;

        /// <summary>
        /// Fires only when the dragged object lies strictly inside a 0.8 by 0.8 box centred on
        /// second_object; touching an edge does not count.
        /// </summary>
        void place_sprites(string first_object, string second_object)
        {
       
                if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.4f)
                {
                        if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.4f)
                        {
                                if (GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.4f)
                                {
                                        if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.4f)
                                        {
                                                // Removing this script stops later drags, so the
                                                // piece stays in the bowl where it lands.
                                                Destroy(GameObject.Find(first_object).GetComponent<s3_drag>());	
                                                GameObject.Find("i").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                                                // Lowers this sprite by 50 from its current order,
                                                // which is 400 while dragging, so about 350 until
                                                // the order below replaces it.
                                                gameObject.GetComponent<tk2dSprite>().SortingOrder=gameObject.GetComponent<tk2dSprite>().SortingOrder-50;   
                                                // Reparenting under "t" raises its child count;
                                                // s3_loud.Update moves on once that count reaches 9.
                                                GameObject.Find(first_object).transform.parent=GameObject.Find("t").transform;
                                                GameObject.Find("task").GetComponent<AudioSource>().Play();
                                                iTween.ScaleTo(GameObject.Find(first_object),iTween.Hash("x", 0.8f,
                                                               "y", 0.8f,
                                                               "time", 0.1f,
                                                                
                                                               "easetype", iTween.EaseType.easeLinear));
                                                // The move is local because the piece is now a child
                                                // of "t", so the target is an offset inside the
                                                // bowl, not a world position.
                                                iTween.MoveTo(GameObject.Find(first_object),iTween.Hash("x",-0.02060119f,
                                                              "y", 0.01f,
                                                              "time", 0.9f,
                                                              "delay", 0f,
                                                              "islocal", true,
                                                              "easetype", iTween.EaseType.linear,
                                                              "oncompletetarget", gameObject));
                                                // A 1080 degree turn is three full spins over one
                                                // second; its completion sends step1 to this object,
                                                // which no longer has this script to receive it.
                                                iTween.RotateTo(GameObject.Find(first_object),iTween.Hash("Z", 1080,
                                                                "time", 1f,
                                                                "easetype", iTween.EaseType.easeLinear,
                                                                "oncomplete", "step1",
                                                                "oncompletetarget", gameObject));
                                                // The counter is per instance and starts at 0, so
                                                // each piece gets order 3 here and keeps it.
                                                GameObject.Find(first_object).GetComponent<tk2dSprite>().SortingOrder=3+i;
                                                i++;
                                               
                                               
                                        }
                                }
                        }
                }
        }
		
		
        /// <summary>
        /// Named by the spin's oncomplete; the drop removes this script first, so it gets no call.
        /// </summary>
        public void step1()
        {
                gameObject.GetComponent<tk2dSprite>().SortingOrder=2+i;
                i++;
        }
		
        int i;
        void Start()
        {



                // Home position and sorting order recorded once here; OnMouseUp puts the piece
                // back to them after every release short of the bowl.
                Pos = gameObject.transform.position; 
                sort=GetComponent<tk2dSprite>().SortingOrder;
        }
        void OnMouseDown(){

                GameObject.Find("i").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                // screenPoint is never assigned, so its z is 0 and the offset is measured at
                // camera depth 0.
                offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z));
                // Order 400 draws the held piece above the scene while dragging.
                gameObject.GetComponent<tk2dSprite>().SortingOrder=400;

                if (ActionDownEvent != null)
                {
                        ActionDownEvent();
                }
				
        }
		
        void OnMouseDrag(){
                Vector3 curScreenPoint = new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z);
                Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
                // Z is forced to 0 so the drag stays in the 2D plane regardless of the camera
                // conversion.
                gameObject.transform.position= new Vector3(curPosition.x,curPosition.y,0);
       
                place_sprites(transform.name,"t");

                if (ActionMoveEvent != null)
                {
                        ActionMoveEvent();
                }
        }

        void OnMouseUp(){

                GameObject.Find("i").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                Cursor.visible = true;
                gameObject.GetComponent<tk2dSprite>().SortingOrder=sort;
                // A release short of the bowl snaps the object back to Pos; a piece that reached
                // the bowl has lost this script and stays there.
                gameObject.transform.position = Pos;

                if (ActionUpEvent != null)
                {
                        ActionUpEvent();
                }
        }
        public void inn() {
                
        }
}
