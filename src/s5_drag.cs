/*
 * Lets a sprite be dragged with the mouse and dropped onto the object named t. While it is held,
 * the sprite is drawn above the others and is tested on every drag frame against a 0.4-unit box
 * around t. A hit parents the sprite to t and plays shrink, move and spin tweens. A release
 * anywhere else snaps it back to the position and sorting order saved in Start.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class s5_drag : MonoBehaviour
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
	/// The hit test is strict on all four sides. With t at (1, 1), a point at (1.3, 0.8) drops, but
	/// x = 1.4 does not, because 1.4 &lt; 1.4 is false.
	/// </summary>
	void place_sprites(string first_object,string second_object)
	{
		
		if (GameObject.Find (first_object).transform.position.x >GameObject.Find (second_object).transform.position.x - 0.4f)
		{
			if (GameObject.Find (first_object).transform.position.y >GameObject.Find (second_object).transform.position.y - 0.4f)
			{
				if (GameObject.Find (first_object).transform.position.x < GameObject.Find (second_object).transform.position.x + 0.4f)
				{
					if (GameObject.Find (first_object).transform.position.y < GameObject.Find (second_object).transform.position.y + 0.4f)
					{
						
						// Removes this script by name so the dropped item stops following the
						// pointer and stays in the basket.
						Destroy(GameObject.Find(first_object).GetComponent("s5_drag"));
						gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder- 50;
						// Destroy takes effect only at the end of the frame, so the steps below
						// still run in this call.
						GameObject.Find (first_object).transform.parent = GameObject.Find ("t").transform;
						GameObject.Find (first_object).GetComponent<tk2dSprite> ().SortingOrder = 65;
						iTween.ScaleTo (GameObject.Find (first_object), iTween.Hash ("x", .3f, "y", .5f, "time", 0.9f, "easetype", iTween.EaseType.easeInBounce));
						// Uses local coordinates because the item is now a child of t, so it
						// settles at a fixed spot inside the basket.
						iTween.MoveTo (GameObject.Find (first_object), iTween.Hash ("x", -0.02560119f, "y", -0.45f, "time", .9f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "oncompletetarget", this.gameObject));
						// Rotating to 1080 degrees on Z gives three full turns.
						iTween.RotateTo (GameObject.Find (first_object), iTween.Hash ("Z", 1080, "time", 1f, "easetype", iTween.EaseType.linear));
						
					}   
				}
			}
		}
	}
	void Start ()
	{
		// Saves the home position and sorting order that OnMouseUp restores.
		Pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;
	}
	
	void OnMouseDown ()
	{
		
		GameObject.Find ("i").GetComponent<tk2dSprite> ().color= new Color(1f,1f,1f,1f);
		// The offset keeps the grab point under the pointer, so the sprite does not jump to centre
		// itself on the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 400;
		
		if(ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag ()
	{
		
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0f);    
		place_sprites (transform.name, "t");
		
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp ()
	{
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
		// Any release that reaches this line returns the item to its start. A dropped item no
		// longer has this component, so it stays put.
		gameObject.transform.position = Pos;
		
		
		GameObject.Find ("i").GetComponent<tk2dSprite> ().color= new Color(1f,1f,1f,0f);
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
		
	}
	public void inn(){
		
	}
}
