/*
 * Lathers two bubble sprites with the object named "brush2". Dragged inside the box of "bub" or
 * "bub2", that sprite gains 0.005 alpha per counted frame while a loop sound plays, and once its
 * alpha passes 1 a star and the task sound play for it. The a and vec1 gate from the scrub brush
 * limits lathering to frames where the brush moved. A press shows faint previews of untouched
 * bubbles and hides hint "i3". Release clears those previews, sends the brush home and shows the
 * hint until both bubbles are full.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]	
public class s2_drag4 : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public int sort;
	public GameObject o;
	public int a=0;
	public int b=0;
	public int c=0;
	/// <summary>
	/// Set to 1 once that bubble's reward has played, and cleared in Start.
	/// </summary>
	int bubRewarded=0;
	int bub2Rewarded=0;
	public Vector3 vec1;
	int bubUntouched=1;
	int bub2Untouched=1;

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	void Start()
	{
		Pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;
		bubRewarded = 0;
		bub2Rewarded = 0;
   
   	}


     void OnMouseDown()
	{   
		GameObject.Find("i3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 400;

		// The flags bubUntouched and bub2Untouched stay 1 until that bubble has been lathered.
		// Until then a 0.3-alpha preview shows while the brush is held and is cleared on release.
		if (bub2Untouched == 1)
			GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0.3f);
		if (bubUntouched == 1)
			GameObject.Find ("bub").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0.3f);
		if(ActionDownEvent!=null)
		{
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag()
	{
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint (cursorPoint) + offset;
		gameObject.transform.position = new Vector3 (cursorPosition.x, cursorPosition.y, 0);
		gameObject.transform.position = new Vector3 (cursorPosition.x, cursorPosition.y, 0);
       	    // Same gate as the scrub brush: a moving brush passes a == 0 about every other drag
       	    // frame and one held still never does, so lathering only advances while it moves.
       	    if(a==0)			
			{	
			vec1= transform.position;
			a=1;
			

}	
		if(vec1!= transform.position)
		{

			a=0;
			b=0;

		}		
		if (gameObject.name == "brush2" && a == 0) {
			// The "bub" box is tried first. From alpha 0 it takes about 200 counted frames at
			// 0.005 each to exceed 1, roughly 400 drag frames given the gate.
			if (gameObject.transform.position.x > -1.85f && gameObject.transform.position.y > -1.05f && gameObject.transform.position.x < 0.17f && gameObject.transform.position.y < 2.35f) {
							if (GameObject.Find ("bub").GetComponent<tk2dSprite> ().color.a < 1) {	
                                // The isPlaying guard lets the loop run on instead of being
                                // started again each frame.
                                if(!GameObject.Find("brb").GetComponent<AudioSource>().isPlaying)
								GameObject.Find ("brb").GetComponent<AudioSource> ().Play ();						
								GameObject.Find ("bub").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("bub").GetComponent<tk2dSprite> ().color.a + 0.005f);						
								bubUntouched = 0;
							}
							// The strict "> 1" means the reward waits for the frame that pushes
							// alpha above 1. The bubRewarded and bub2Rewarded flags make it fire once
							// per bubble.
							if (GameObject.Find ("bub").GetComponent<tk2dSprite> ().color.a > 1 && bubRewarded == 0) {
								bubRewarded = 1;
								GameObject.Find ("star").transform.position = GameObject.Find ("bub").transform.position;
								GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("task").GetComponent<AudioSource> ().Play ();		

						
							}

			} else if (gameObject.transform.position.x > 0.39f && gameObject.transform.position.y > -0.79f && gameObject.transform.position.x < 1.84f && gameObject.transform.position.y < 2.43f) {
										if (GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color.a < 1) {
											
                                            if(!GameObject.Find("brb").GetComponent<AudioSource>().isPlaying)
											GameObject.Find ("brb").GetComponent<AudioSource> ().Play ();
																GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color.a + 0.005f);
											bub2Untouched = 0;
										}
															if (GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color.a > 1 && bub2Rewarded == 0) {
																bub2Rewarded = 1;
																GameObject.Find ("star").transform.position = GameObject.Find ("bub2").transform.position;
																GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();
																GameObject.Find ("task").GetComponent<AudioSource> ().Play ();		
									
																}
			} else 
										GameObject.Find ("brb").GetComponent<AudioSource> ().Stop ();
		}
	
		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent ();
		}
	}
	
	void OnMouseUp()
	{
		// The empty branch is the done case: both bubbles at full alpha leave the hint hidden.
		if(GameObject.Find ("bub").GetComponent<tk2dSprite> ().color.a >= 1 && GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color.a >= 1){					
		} 
		else
			GameObject.Find ("i3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
		gameObject.transform.position = Pos;
		// A bubble that was lathered at all keeps its alpha; only untouched ones lose the preview.
		if (bub2Untouched == 1)
			GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		if (bubUntouched == 1)
			GameObject.Find ("bub").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);  
		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}

}					
