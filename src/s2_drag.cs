/*
 * Drags a sprite with the mouse and locks it onto the object named "t" once it comes close enough.
 * Start saves the home position and sorting order. A press lifts the sprite to order 400 and shows
 * the hint sprite "i", and each drag frame moves it under the cursor and runs place_sprites.
 * Release hides the hint and sends the sprite home, but a successful snap removes this component
 * first, so the piece then stays with "t".
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]	
public class s2_drag : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public int sort;
	public GameObject o;

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	/// <summary>
	/// Matches only when first_object is strictly within 0.4 of second_object on both axes; with
	/// "t" at (1, 2), x must lie in (0.6, 1.4) and y in (1.6, 2.4).
	/// </summary>
	void place_sprites(string first_object, string second_object) {
		if(GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x-0.4f) {
			if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y -0.4f){
				if(GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x+0.4f) {
					if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y+0.4f){

			Destroy(GameObject.Find(first_object).GetComponent<s2_drag>());
			GameObject.Find("i").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);

			// From the drag order of 400 this gives 350; a few steps later the piece found by name
			// is set to 65.
			gameObject.GetComponent<tk2dSprite>().SortingOrder= gameObject.GetComponent<tk2dSprite>().SortingOrder-50;
			GameObject.Find("star").transform.position = GameObject.Find(second_object).transform.position;
			GameObject.Find("star").GetComponent<ParticleSystem>().Play ();
			GameObject.Find("task").GetComponent<AudioSource>().Play ();
			// Parenting first makes the local position below, and the tween targets, relative to
			// "t".
			GameObject.Find(first_object).transform.parent = GameObject.Find("t").transform;
         	gameObject.transform.localPosition = new Vector3(-0.03f,0.36f,0f);

		GameObject.Find(first_object).GetComponent<tk2dSprite>().SortingOrder = 65;

			// The tweens play over the following frames: a 0.1 s bounce scale to (0.3, 0.5), a 0.9
			// s linear move to local (-0.0256, -0.45) and a 1 s turn to 1080 degrees, which is
			// three full spins.
			iTween.ScaleTo(GameObject.Find(first_object), iTween.Hash("x", 0.3f,"y",0.5f, "time",0.1f, "easetype",iTween.EaseType.easeInBounce));	

		iTween.MoveTo  (GameObject.Find(first_object), iTween.Hash ("x", -0.02560119f,"y",-0.45f,"time",0.9f,"delay",0.0f,"islocal",true,"easetype", iTween.EaseType.linear,"oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find(first_object), iTween.Hash("Z", 1080, "time", 1f,"easetype",iTween.EaseType.linear));			
         	              
					}
				}
			}
		}
	}

	void Start()
	{
		Pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;

	}


     void OnMouseDown()
	{   
		GameObject.Find("i").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1);
		// Keeps the gap between the grab point and the sprite's position, so the sprite does not
		// jump its pivot to the cursor when dragging starts.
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


		// Checking on every drag frame snaps the piece as soon as it enters the zone, before the
		// button is released.
		place_sprites(transform.name,"t");

		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent ();
		}
	}
	
	void OnMouseUp()
	{
		GameObject.Find("i").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
		gameObject.transform.position = Pos;

		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}
	public void inn()
	{

	}
}					
