/*
 * Lets the player drag the wire onto its target, found by name as this object's name plus "a", and
 * reports the connection once. OnMouseDown outlines the target faintly, OnMouseDrag moves the wire
 * and calls place_sprites each frame, and OnMouseUp snaps the wire back to Pos on every release.
 * The connected flag, not removal of the component, keeps the hit from repeating. After the hit
 * the wire is hidden and parented under "wirea", and s3_loud's Update keeps "wirea" shown from
 * then on.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
public class s3_drag3 : MonoBehaviour
{
        private Vector3 screenPoint;
        private Vector3 offset;
        public Vector3 Pos;
        public int sort;
        public GameObject o;
        int connected;
        public event System.Action ActionDownEvent;
        public event System.Action ActionMoveEvent;
        public event System.Action ActionUpEvent;

        /// <summary>
        /// The hit test is a strict 0.4-unit box around second_object's position. For example, a
        /// target at (1, 2) accepts x in (0.6, 1.4) and y in (1.6, 2.4). Both names are resolved
        /// through GameObject.Find on every check.
        /// </summary>
        void place_sprites(string first_object, string second_object)
        {

                if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.4f)
                {
                        if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.4f)
                        {
                                if (GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.4f)
                                {
                                        if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.4f && connected == 0)
                                        {
                                                // connected records the connection, so it happens once.
                                                connected = 1;
                                                GameObject.Find("i4").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                                                // The wire itself becomes transparent and the target
                                                // fully opaque, so after connecting only the target
                                                // sprite is seen.
                                                GameObject.Find(first_object).GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                                                GameObject.Find(second_object).GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1);
                                                // Own order drops from the 400 set in OnMouseDown to
                                                // 350; the line after the reparent then sets 0,
                                                // since first_object is this object's own name as
                                                // passed from OnMouseDrag.
                                                gameObject.GetComponent<tk2dSprite>().SortingOrder=gameObject.GetComponent<tk2dSprite>().SortingOrder-50;
                                                // s3_loud treats "wirea" having exactly one child as
                                                // connected, so this reparent is what it detects.
                                                GameObject.Find(first_object).transform.parent=GameObject.Find("wirea").transform;
                                                // step5 runs once, because connected now keeps later
                                                // drag frames out of this block.
                                                GameObject.Find(first_object).GetComponent<tk2dSprite>().SortingOrder=0;
                                               
                                                // step5 runs once; connected keeps later drag frames out.
                                                GameObject.Find("s3_loud").GetComponent<s3_loud>().step5();
                                                
                                        }
                                }
                        }
                }
        }


		
        void Start()
        {
                // Each newly added component starts unconnected.
                connected = 0;
                Pos = gameObject.transform.position; 
                sort=GetComponent<tk2dSprite>().SortingOrder;
        }
        void OnMouseDown(){
                GameObject.Find("i4").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z));
                gameObject.GetComponent<tk2dSprite>().SortingOrder=400;
                // Shows the target at 30% opacity as a guide while the wire is held; OnMouseUp
                // hides it again.
                GameObject.Find(transform.name + "a").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0.3f);
                if (ActionDownEvent != null)
                {
                        ActionDownEvent();
                }
        }
        void OnMouseDrag(){
                Vector3 curScreenPoint = new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z);
                Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
                gameObject.transform.position= new Vector3(curPosition.x,curPosition.y,0);
                place_sprites(transform.name,transform.name + "a");
                if (ActionMoveEvent != null)
                {
                        ActionMoveEvent();
                }

        }
        void OnMouseUp(){
                // While "wirea" does not have exactly one child, the hint i4 returns. After a
                // connection it stays hidden, and s3_loud.Update also hides it each frame.
                if (GameObject.Find("wirea").transform.childCount!=1){
                GameObject.Find("i4").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 1); }
                Cursor.visible = true;
                // After a connection this hides the target as well, but s3_loud.Update sets
                // "wirea" back to opaque on its next run.
                GameObject.Find(transform.name + "a").GetComponent<tk2dSprite>().color= new Color (1, 1, 1, 0);
                gameObject.GetComponent<tk2dSprite>().SortingOrder=sort;
                // The reset to Pos still runs after a connection because the component is kept;
                // the wire is transparent by then.
                gameObject.transform.position = Pos;
                if (ActionUpEvent != null)
                {
                        ActionUpEvent();
                }
        }
        public void inn() {

        }
}
