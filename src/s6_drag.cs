/*
 * Lets the player drag a sprite X onto its target, the sprite named X plus "a", which shows at 0.6
 * alpha while X is held. On every drag frame, place_sprites tests whether X lies within 0.4 world
 * units of the target on both axes. On a hit it plays the star effect and task sound, hides X,
 * shows the target fully, removes this component and adds one to GameManager.Instance.count.
 * Releasing without a hit hides the hint, returns X to its start position and order, and starts a
 * looping bounce that the next press stops.
 */
using UnityEngine;
[RequireComponent (typeof(BoxCollider))]
public class s6_drag : MonoBehaviour {

    private Vector3 screenPoint;
    private Vector3 offset;

    public event System.Action ActionDownEvent;   
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

     public Vector3 Pos;     
     public int sort;
     public GameObject o;

    /// <summary>
    /// Match test, traced: with the target at (1.0, 2.0), a hit needs x strictly between 0.6 and
    /// 1.4 and y strictly between 1.6 and 2.4. Both objects are found by name, so their names
    /// should be unique in the scene.
    /// </summary>
    void place_sprites(string first_object,string second_object){

        if(GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x-0.4f)
        {
            
            if(GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y-0.4f)
            {

                if(GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x+0.4f)
                {

                      if(GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y+0.4f)
                      {
                            GameObject.Find("task").GetComponent<AudioSource>().Play();
                            GameObject.Find("star").transform.position =  GameObject.Find(second_object).transform.position;
                            GameObject.Find("star").GetComponent<ParticleSystem>().Play();

                          // Removing this component ends drag handling for the matched object, so
                          // each object adds to the count only once.
                          Destroy(GameObject.Find(first_object).GetComponent<s6_drag>());                        
                          GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);  
                           GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);          
                        this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 0;   
                        // Shared progress counter; s6_last reads it to move the scene to its next
                        // stage.
                        GameManager.Instance.count= GameManager.Instance.count+1;
                      }

                }

            }

        }


    }
    void Start(){
        Pos = this.gameObject.transform.position;
        sort = this.GetComponent<tk2dSprite>().SortingOrder;
       
    }   

    void OnMouseDown(){
        // Stops the ping-pong scale bounce started in OnMouseUp so it doesn't run during the drag.
        iTween.Stop(this.gameObject);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
       
       this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 400;
       // Shows the target at 0.6 alpha as a placement hint; OnMouseUp hides it again.
       GameObject.Find(this.gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0.6f);
        if (ActionDownEvent != null) {            
            ActionDownEvent();            
        }   

    }
    

    void OnMouseDrag(){
      
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3( curPosition.x,curPosition.y,0);
    

              // The match test runs on every drag frame, so a hit happens as soon as the object
              // passes over its target, not only on release.
              place_sprites(this.gameObject.transform.name, this.gameObject.transform.name + "a");

        if (ActionMoveEvent != null) {            
            ActionMoveEvent();            
        }
        

    }

    void OnMouseUp(){
     Cursor.visible = true ;
     GameObject.Find(this.gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0.0f);
     this.gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
     gameObject.transform.position = Pos;
     // Scales the object to 1.4 by 1.2 and back, in 0.9-second legs, with no end until OnMouseDown
     // stops it.
     iTween.ScaleTo(gameObject, iTween.Hash("x", 1.4f, "y", 1.2f, "time", 0.9f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
      
     
                if (ActionUpEvent != null) {            
            ActionUpEvent();            
        }
  
    }

    public void inn()
    {
    }
	
}
