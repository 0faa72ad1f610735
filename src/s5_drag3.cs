/*
 * Handles dragging a tk2d sprite. Pressing raises it to sorting order 400 and hides the sprite
 * "i", and dragging makes it follow the pointer. Releasing snaps it back to its start position and
 * order. While the dragged object is named brush2 and moving, being inside one of four fixed
 * rectangles lowers the alpha of s1, s2, s3 or s4 by 0.1 per qualifying frame. The first time a
 * sprite's alpha goes below zero, a star effect and the task sound play at that sprite. Each mouse
 * handler ends by raising its matching Action event.
 */
using UnityEngine;
/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp fire only for objects with a collider, which this
/// attribute ensures.
/// </summary>
[RequireComponent (typeof(BoxCollider))]
public class s5_drag3 : MonoBehaviour {

    /// <summary>
    /// Only its z component is read, as the depth passed to ScreenToWorldPoint.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the pointer at press time, kept so the object doesn't
    /// jump to sit centred on the cursor.
    /// </summary>
    private Vector3 offset;

    public event System.Action ActionDownEvent;   
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

     /// <summary>
     /// Position and sorting order captured in Start and put back on release.
     /// </summary>
     public Vector3 Pos;     
     public int sort;
     public GameObject o;

    /// <summary>
    /// Once-only flags for s1 to s4: each is set to 1 after that sprite's completion effect plays,
    /// so the star and sound fire once per sprite.
    /// </summary>
    int w1,w2,w3,w4;
    /// <summary>
    /// a gates the scrubbing checks in OnMouseDrag, which run only while a is 0; b is cleared
    /// alongside it.
    /// </summary>
    public int a,b,c;

    /// <summary>
    /// Position stored when a was last 0, used to tell whether the brush has moved since.
    /// </summary>
    public Vector3 vec1;
    /// <summary>
    /// Captures the rest position and sorting order before any drag; OnMouseUp relies on both.
    /// </summary>
    void Start(){
        w1 = 0;
        w2 = 0;
        w3 = 0;
        w4 = 0;
        Pos = this.gameObject.transform.position;
        sort = this.GetComponent<tk2dSprite>().SortingOrder;          
    }   

    void OnMouseDown(){
        // Hides "i" while an object is held; OnMouseUp makes it opaque again unless every spot is
        // cleared.
        GameObject.Find("i").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0 );
        // Offset from the pointer's world point to the object, added back on each drag frame.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
       
       // Draws the held object above the scene; the saved order is restored on release.
       this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 400;
        if (ActionDownEvent != null) {            
            ActionDownEvent();            
        }   

    }
    

    void OnMouseDrag(){
      
        // Pointer converted to world space plus the press offset, with z forced to 0 so the object
        // stays on the sprite plane.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3( curPosition.x,curPosition.y,0);
    

              gameObject.transform.position = new Vector3( curPosition.x,curPosition.y,0);

        // Movement gate, traced. On a frame where a is 0, the position is stored and a becomes 1,
        // so that frame's comparison sees no change and scrubbing is skipped. On the next drag
        // frame, if the brush moved, a drops to 0 and the spot checks run; if it stayed still,
        // nothing is scrubbed. Scrubbing therefore needs motion and happens at most every other
        // frame.
        if(a == 0)
        {
        vec1 = transform.position;
        a = 1;
        }

        if(vec1 != transform.position)
        {
        a = 0;   
        b = 0;      
        }

        // First spot: brush2 strictly inside x -4.59 to -3.68 and y 1.56 to 2.28 fades s1. Alpha
        // drops 0.1 per qualifying frame while it is still at or above zero; starting from 1.0,
        // about ten or eleven steps push it below zero, depending on float rounding near zero.
        if(this.gameObject.name == "brush2" && a ==0)
        {
            if(this.gameObject.transform.position.x > -4.59f )
            {

            if( this.gameObject.transform.position.y > 1.56f )
            {

            if(this.gameObject.transform.position.x < -3.68f )
            {

            if( this.gameObject.transform.position.y < 2.28f )
            {
                    if( GameObject.Find("s1").GetComponent<tk2dSprite>().color.a >= 0f )
                    {
                    GameObject.Find("s1").GetComponent<tk2dSprite>().color = new Color( 1,1,1, GameObject.Find("s1").GetComponent<tk2dSprite>().color.a -0.1f);                      
                    }  
               
                
            }

            }

            }

            }

            // This check runs on every moving brush2 frame, even outside the rectangle. On the
            // first frame s1's alpha is negative, the star moves to s1 and plays with the task
            // sound, alpha is pushed 0.1 lower, and w1 blocks any repeat.
            if( GameObject.Find("s1").GetComponent<tk2dSprite>().color.a <0f && w1 ==0)
            {
                   GameObject.Find("star").transform.position = GameObject.Find("s1").transform.position;
                    GameObject.Find("s1").GetComponent<tk2dSprite>().color = new Color( 1,1,1, GameObject.Find("s1").GetComponent<tk2dSprite>().color.a -0.1f);
                    GameObject.Find("star").GetComponent<ParticleSystem>().Play();                           
                          GameObject.Find("task").GetComponent<AudioSource>().Play();
                               
           
                         w1 =1;               
            }

        }


                // Second spot, same pattern: x -0.7 to 0.89 and y -0.61 to -0.14 fade s2, with w2
                // as its once flag.
                if(this.gameObject.name == "brush2" && a ==0)
        {
            if(this.gameObject.transform.position.x > -0.7f )
            {

            if( this.gameObject.transform.position.y > -0.61f )
            {

            if(this.gameObject.transform.position.x < 0.89f )
            {

            if( this.gameObject.transform.position.y < -0.14f )
            {
                    if( GameObject.Find("s2").GetComponent<tk2dSprite>().color.a >= 0f )
                    {
                    GameObject.Find("s2").GetComponent<tk2dSprite>().color = new Color( 1,1,1, GameObject.Find("s2").GetComponent<tk2dSprite>().color.a -0.1f);                      
                    }  
               
                
            }

            }

            }

            }

            if( GameObject.Find("s2").GetComponent<tk2dSprite>().color.a <0f && w2 ==0)
            {
                   GameObject.Find("star").transform.position = GameObject.Find("s2").transform.position;
                    GameObject.Find("s2").GetComponent<tk2dSprite>().color = new Color( 1,1,1, GameObject.Find("s2").GetComponent<tk2dSprite>().color.a -0.1f);
                    GameObject.Find("star").GetComponent<ParticleSystem>().Play(); 
                          GameObject.Find("task").GetComponent<AudioSource>().Play();                     
                         w2 =1;               
            }

        }


                // Third spot: x -4.55 to -3.64 and y -1.37 to -0.83 fade s3, guarded by w3.
                if(this.gameObject.name == "brush2" && a ==0)
        {
            if(this.gameObject.transform.position.x > -4.55f )
            {

            if( this.gameObject.transform.position.y > -1.37f )
            {

            if(this.gameObject.transform.position.x < -3.64f )
            {

            if( this.gameObject.transform.position.y < -0.83f )
            {
                    if( GameObject.Find("s3").GetComponent<tk2dSprite>().color.a >= 0f )
                    {
                    GameObject.Find("s3").GetComponent<tk2dSprite>().color = new Color( 1,1,1, GameObject.Find("s3").GetComponent<tk2dSprite>().color.a -0.1f);                      
                    }  
               
                
            }

            }

            }

            }

            if( GameObject.Find("s3").GetComponent<tk2dSprite>().color.a <0f && w3 ==0)
            {
                   GameObject.Find("star").transform.position = GameObject.Find("s3").transform.position;
                    GameObject.Find("s3").GetComponent<tk2dSprite>().color = new Color( 1,1,1, GameObject.Find("s3").GetComponent<tk2dSprite>().color.a -0.1f);
                    GameObject.Find("star").GetComponent<ParticleSystem>().Play(); 
                          GameObject.Find("task").GetComponent<AudioSource>().Play();                     
                         w3 =1;               
            }

        }

                // Fourth spot: x 2.81 to 3.90 and y -1.41 to -0.78 fade s4, guarded by w4.
                if(this.gameObject.name == "brush2" && a ==0)
        {
            if(this.gameObject.transform.position.x > 2.81f )
            {

            if( this.gameObject.transform.position.y > -1.41f )
            {

            if(this.gameObject.transform.position.x < 3.90f )
            {

            if( this.gameObject.transform.position.y < -0.78f )
            {
                    if( GameObject.Find("s4").GetComponent<tk2dSprite>().color.a >= 0f )
                    {
                    GameObject.Find("s4").GetComponent<tk2dSprite>().color = new Color( 1,1,1, GameObject.Find("s4").GetComponent<tk2dSprite>().color.a -0.1f);                      
                    }  
               
                
            }

            }

            }

            }

            if( GameObject.Find("s4").GetComponent<tk2dSprite>().color.a <0f && w4 ==0)
            {
                   GameObject.Find("star").transform.position = GameObject.Find("s4").transform.position;
                    GameObject.Find("s4").GetComponent<tk2dSprite>().color = new Color( 1,1,1, GameObject.Find("s4").GetComponent<tk2dSprite>().color.a -0.1f);
                    GameObject.Find("star").GetComponent<ParticleSystem>().Play(); 
                       GameObject.Find("task").GetComponent<AudioSource>().Play();                   
                         w4 =1;               
            }

        }

        // Raised on every drag frame, after any scrubbing.
        if (ActionMoveEvent != null) {            
            ActionMoveEvent();            
        }
    
        

    }

    void OnMouseUp(){

        // The cleared test uses <= 0, so a spot at exactly zero alpha counts as done; if any spot
        // still shows, "i" is made opaque again.
        if( GameObject.Find("s1").GetComponent<tk2dSprite>().color.a <= 0f &&
            GameObject.Find("s2").GetComponent<tk2dSprite>().color.a <= 0f &&
            GameObject.Find("s3").GetComponent<tk2dSprite>().color.a <= 0f &&
             GameObject.Find("s4").GetComponent<tk2dSprite>().color.a <= 0f 
            )
        {
         
        }else {
         GameObject.Find("i").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1 );
        }
     
     // Every release returns the object to its Start position and sorting order, so it never stays
     // where it was dropped.
     Cursor.visible = true ;
     this.gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
     gameObject.transform.position = Pos;
      
     
                // Listeners are notified only after the object has been reset.
                if (ActionUpEvent != null) {            
            ActionUpEvent();            
        }
  
    }

    public void inn()
    {
    }
	
}
