/*
 * Gives the same drag-and-snap behaviour as the "t" piece, aimed at the object named "tb". The
 * press, drag and release handlers share the saved home position, sort order and grab offset. Each
 * drag frame calls place_sprites, which on a hit lowers the sprite's order, parents it to "tb",
 * plays the star and task sound and tweens the piece into place.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]	
public class s2_drag2 : MonoBehaviour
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
	/// The bounds are exclusive: at exactly 0.4 from "tb" on either axis the piece keeps following
	/// the cursor and no snap happens.
	/// </summary>
	void place_sprites(string first_object, string second_object) {
		if(GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x-0.4f) {
			if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y -0.4f){
				if(GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x+0.4f) {
					if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y+0.4f){

			// Removing this script stops later drags, so the piece stays where it was placed.
			Destroy(GameObject.Find(first_object).GetComponent<s2_drag2>());
			GameObject.Find("i").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);

			gameObject.GetComponent<tk2dSprite>().SortingOrder= gameObject.GetComponent<tk2dSprite>().SortingOrder-50;
			GameObject.Find(first_object).transform.parent = GameObject.Find("tb").transform;

					GameObject.Find("star").transform.position = GameObject.Find(second_object).transform.position;
				// The star is moved to "tb" in any case but only started when idle, so a burst
				// already running carries on instead of being started again.
				if(!GameObject.Find("star").GetComponent<ParticleSystem>().isPlaying)
				GameObject.Find("star").GetComponent<ParticleSystem>().Play ();
					GameObject.Find("task").GetComponent<AudioSource>().Play ();
		         		// Measured from "tb", since the piece was parented to it just above.
		         		gameObject.transform.localPosition = new Vector3(-0.025f,0.56f,0f);
		GameObject.Find(first_object).GetComponent<tk2dSprite>().SortingOrder = 65;
		// Compared with the "t" target, this uses a uniform 0.4 scale with the default easing, a
		// final local y of -0.05, and no spin.
		iTween.ScaleTo(GameObject.Find(first_object), iTween.Hash("x", 0.4f,"y",0.4f, "time",0.1f));	
		iTween.MoveTo  (GameObject.Find(first_object), iTween.Hash ("x", -0.02560119f,"y",-0.05f,"time",0.9f,"delay",0.0f,"islocal",true,"easetype", iTween.EaseType.linear,"oncompletetarget",gameObject));	
                  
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
		// Keeps the grab point under the cursor instead of snapping the sprite's pivot to it.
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


		place_sprites(transform.name,"tb");

		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent ();
		}
	}
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
		// Runs only while this component still exists, so a snapped piece is not pulled back to
		// Pos.
		gameObject.transform.position = Pos;
		GameObject.Find("i").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);

		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}
	public void inn()
	{

	}
}					
