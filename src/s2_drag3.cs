/*
 * Scrubs three dirt spots with the object named "brush". While the brush is dragged over the box
 * of "w1", "w2" or "w4", that sprite loses 0.1 alpha per counted frame with a scrub sound, and
 * when it falls below zero a star and the task sound play once. OnMouseDrag both moves the brush
 * and scrubs, using a and vec1 to count only frames where it moved. Release sends the brush home
 * and shows the hint "i" again until all three spots are clear.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]	
public class s2_drag3 : MonoBehaviour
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
	/// One-shot latches per spot, set to 1 once that spot's star has played and cleared in Start.
	/// </summary>
	int w1=0;
	int w2=0;
	int w3=0;
	int w4=0;
	public Vector3 vec1;


	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	void Start()
	{   w1 = 0;
		w2 = 0;
		w3 = 0;
		w4 = 0;

		Pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;
   
   	}


     void OnMouseDown()
	{   
		// Unlike the snap pieces, the hint is hidden while the brush is held.
		GameObject.Find("i").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 400;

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
       	    // Gates the scrub checks, which need a == 0. A frame with a == 0 samples vec1 and sets
       	    // a = 1, the compare then finds no change, and nothing scrubs. On the next frame, if
       	    // the brush moved, a drops to 0 and the spots are checked. The frame after that
       	    // samples again. So a brush held still never scrubs and a moving one scrubs about
       	    // every other frame.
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

		// The box is tested on the brush's own position; all four bounds are exclusive and must
		// hold together.
		if (gameObject.name == "brush" && a == 0) {
			if (gameObject.transform.position.x > -3.84f) {
				if (gameObject.transform.position.y > 0.87f) {
					if (gameObject.transform.position.x < -2.18f) {
						if (gameObject.transform.position.y < 2.04f) {
							// From alpha 1, about ten counted frames bring the spot to zero or
							// just below. The frame that makes it negative also passes the test
							// below, which plays the reward and takes off another 0.1.
							if (GameObject.Find ("w1").GetComponent<tk2dSprite> ().color.a >= 0) {
								GameObject.Find ("brr").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("w1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w1").GetComponent<tk2dSprite> ().color.a - 0.1f);
							}
							if (GameObject.Find ("w1").GetComponent<tk2dSprite> ().color.a < 0 && w1 == 0) {
								GameObject.Find ("star").transform.position = GameObject.Find ("w1").transform.position;
								GameObject.Find ("w1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w1").GetComponent<tk2dSprite> ().color.a - 0.1f);
								GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
								w1 = 1;
							}

						}
					}
				}
			}
		}

		if (gameObject.name == "brush" && a == 0) {
			if (gameObject.transform.position.x >3.26f ) {
				if (gameObject.transform.position.y > 0.41f) {
					if (gameObject.transform.position.x < 4.6f) {
						if (gameObject.transform.position.y < 1.79f) {
							if (GameObject.Find ("w2").GetComponent<tk2dSprite> ().color.a >= 0) {
								GameObject.Find ("brr").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("w2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w2").GetComponent<tk2dSprite> ().color.a - 0.1f);
							}
							if (GameObject.Find ("w2").GetComponent<tk2dSprite> ().color.a < 0 && w2 == 0) {
								GameObject.Find ("star").transform.position = GameObject.Find ("w2").transform.position;
								GameObject.Find ("w2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w2").GetComponent<tk2dSprite> ().color.a - 0.1f);
								GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
								w2 = 1;
							}

						}
					}
				}
			}
		}

			// Same pattern for "w4", which has the widest box of the three.
			if (gameObject.name == "brush" && a == 0) {
			if (gameObject.transform.position.x >-4.665f ) {
				if (gameObject.transform.position.y > -2.892) {
					if (gameObject.transform.position.x < -1.821f) {
						if (gameObject.transform.position.y < -1.859f) {
							if (GameObject.Find ("w4").GetComponent<tk2dSprite> ().color.a >= 0) {
								GameObject.Find ("brr").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("w4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w4").GetComponent<tk2dSprite> ().color.a - 0.1f);
							}
							if (GameObject.Find ("w4").GetComponent<tk2dSprite> ().color.a < 0 && w4 == 0) {
								GameObject.Find ("star").transform.position = GameObject.Find ("w4").transform.position;
								GameObject.Find ("w4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w4").GetComponent<tk2dSprite> ().color.a - 0.1f);
								GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
								w4 = 1;
							}
					
						}
					}
				}
			}
		}

		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent ();
		}
	}
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
		gameObject.transform.position = Pos;
		// The empty branch is the done case: when all three spots are at or below zero the hint
		// stays hidden, and otherwise it reappears.
		if (GameObject.Find("w1").GetComponent<tk2dSprite>().color.a <= 0 && GameObject.Find("w2").GetComponent<tk2dSprite>().color.a <= 0 && GameObject.Find("w4").GetComponent<tk2dSprite>().color.a <= 0) {					
		} else {
			GameObject.Find("i").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1);
		}
		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}
	public void inn()
	{

	}
}					
