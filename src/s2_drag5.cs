/*
 * Rinses away the lather that s2_drag4 adds to "bub" and "bub2". Dragging the object named
 * "shower" over a bubble's box runs the water effect and sound while that bubble fades, and each
 * fade step also fades the "mud" sprites through cdown. Start collects the mud sprites once.
 * Release stops the water and sound, sends the shower home and shows hint "i4" unless both bubbles
 * are gone.
 */
using UnityEngine;
using System;

/// <summary>
/// Shower: over a bubble area not yet rinsed it plays water and fades that bubble by 0.01 per
/// drag frame. The "mud" tagged sprites fade at the same rate.
/// </summary>
[RequireComponent(typeof(BoxCollider))]	
public class s2_drag5 : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public int sort;
	public GameObject o;
	public int a=0;
	public int b=0;
	public int c=0;
	public Vector3 vec1;
	public GameObject[] objects;
	int f=1;
	int f1=1;


	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	void Start()
	{
		Pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;
		// Collected once, so only objects tagged "mud" at start are faded; each must carry a
		// tk2dSprite for cdown.
		objects = GameObject.FindGameObjectsWithTag ("mud");

   
   	}


     void OnMouseDown()
	{   
		GameObject.Find("i4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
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
		     	
       	    // The a and vec1 gate is kept as in the brushes, but the shower checks below do not
       	    // read a, so rinsing runs on every drag frame, even with the shower held still.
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
		if (gameObject.name == "shower") {
			// The "bub" box is tried first, so in the strip where both boxes overlap, x from 0.16
			// to 0.22, only "bub" is rinsed.
			if (gameObject.transform.position.x > -1.85f && gameObject.transform.position.y > -1.18f && gameObject.transform.position.x < 0.22f && gameObject.transform.position.y < 2.63f) {
							// Starting only when not already playing keeps the particles and sound
							// from being started again every frame.
							if (!GameObject.Find ("water").GetComponent<ParticleSystem> ().isPlaying && GameObject.Find ("bub").GetComponent<tk2dSprite> ().color.a >= 0) {							
								GameObject.Find ("water").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find("pani").GetComponent<AudioSource>().Play();
							}


							// A bubble lathered to just over 1 needs about 100 rinse frames at
							// 0.01 each to go below zero, and the mud fades by the same total in
							// that time.
							if (GameObject.Find ("bub").GetComponent<tk2dSprite> ().color.a >= 0){
								GameObject.Find ("bub").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("bub").GetComponent<tk2dSprite> ().color.a - 0.01f);
								cdown();
								f1 = 0;
							}
							else if(GameObject.Find ("bub").GetComponent<tk2dSprite> ().color.a<0) {	

								// Only the particles stop here; the water sound keeps playing
								// until the shower leaves the box or is released.
								GameObject.Find ("water").GetComponent<ParticleSystem> ().Stop ();
							}

			} else if (gameObject.transform.position.x > 0.16f && gameObject.transform.position.y > -1.3f && gameObject.transform.position.x < 2.41f && gameObject.transform.position.y < 2.7f) {
										if (!GameObject.Find ("water").GetComponent<ParticleSystem> ().isPlaying && GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color.a >= 0) {
											GameObject.Find ("water").GetComponent<ParticleSystem> ().Play ();
											GameObject.Find("pani").GetComponent<AudioSource>().Play();
										}
										if (GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color.a >= 0) {							
											GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color.a - 0.01f);
											cdown ();
											f1 = 0;
										}
										if (GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color.a < 0) {						
											GameObject.Find ("water").GetComponent<ParticleSystem> ().Stop ();
											GameObject.Find("pani").GetComponent<AudioSource>().Stop();
										}
			} else {
				GameObject.Find ("water").GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find("pani").GetComponent<AudioSource>().Stop();
			}
		}


		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent ();
		}
	}

	void OnMouseUp()
	{
		GameObject.Find("pani").GetComponent<AudioSource>().Stop();
		GameObject.Find ("water").GetComponent<ParticleSystem> ().Stop ();
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
		gameObject.transform.position = Pos;
		// The empty branch is the done case: with both bubbles rinsed the hint stays hidden.
		if (GameObject.Find ("bub").GetComponent<tk2dSprite> ().color.a <= 0 && GameObject.Find ("bub2").GetComponent<tk2dSprite> ().color.a <= 0) {					
		} 
		else
			GameObject.Find ("i4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}

	}
	public void cdown()
	{
		// Takes 0.01 alpha from each collected mud sprite and sets its colour to white. Because it
		// is called once per bubble fade step, the mud clears in step with the rinsing.
		foreach (var v in objects) {
			v.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, v.GetComponent<tk2dSprite> ().color.a - 0.01f);
		}
	}

}					
