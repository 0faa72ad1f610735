/*
 * Drags a trash sprite with the mouse and snaps it into the basket "t". OnMouseDown stores the
 * grab offset, raises the sorting order to 400 and shows hint "i". Each OnMouseDrag moves the
 * sprite and calls place_sprites. OnMouseUp restores the order and position stored in Start. The
 * three events let other components react to press, move and release.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class s1_drag : MonoBehaviour
{
	
	private Vector3 screenPoint;
	
	private Vector3 offset;
	
	public Vector3 Pos;
	
	public int sort;
	
	public GameObject o ;
	//先建立委派和事件
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	private void place_sprites(string first_object,string second_object)
	{
		// Snaps only when the sprite is strictly within 0.4 of "t" on both axes: with "t" at (1,
		// -2), a sprite at (1.3, -1.8) snaps, while one at (1.5, -2) does not.
		if (GameObject.Find(first_object).transform.position.x> GameObject.Find(second_object).transform.position.x -0.4f)
		{
			if (GameObject.Find(first_object).transform.position.y> GameObject.Find(second_object).transform.position.y -0.4f)
			{
				if (GameObject.Find(first_object).transform.position.x< GameObject.Find(second_object).transform.position.x +0.4f)
				{
					if (GameObject.Find(first_object).transform.position.y< GameObject.Find(second_object).transform.position.y +0.4f)
					{
						// Destroy takes effect at the end of the frame, so after a snap this
						// component's OnMouseUp no longer runs and the sprite is not sent back to
						// Pos.
						Destroy(GameObject.Find(first_object).GetComponent<s1_drag>());
						GameObject.Find("i").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
						GameObject.Find("star").GetComponent<ParticleSystem>().Play();
						GameObject.Find("task").GetComponent<AudioSource>().Play();
						gameObject.GetComponent<tk2dSprite>().SortingOrder=gameObject.GetComponent<tk2dSprite>().SortingOrder-50;
						// Becoming a child of "t" is what s1_counter counts toward its five.
						GameObject.Find(first_object).transform.parent=GameObject.Find("t").transform;
						GameObject.Find(first_object).GetComponent<tk2dSprite>().SortingOrder=65;
						gameObject.transform.localPosition=new Vector3(-0.03f,0.26f,0);
						iTween.ScaleTo(GameObject.Find(first_object),iTween.Hash("x",0.5f,"y",0.5f,"time",0.9f,"easetype",iTween.EaseType.easeInBounce));
						iTween.MoveTo(GameObject.Find(first_object),iTween.Hash("x",-0.02560119f,"y",-0.45f,"time",0.9f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear,"oncompletetarget",gameObject));
						// 1080 degrees is three full turns.
						iTween.RotateTo(GameObject.Find(first_object),iTween.Hash("Z",1080,"time",1f,"easetype",iTween.EaseType.linear));
						
					}
				}
			}
		}
		
	}
	
	// Use this for initialization
	void Start ()
	{
		Pos=gameObject.transform.position;
		sort=GetComponent<tk2dSprite>().SortingOrder;
	}
	
	
	void OnMouseDown()
	{
		GameObject.Find("i").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		// The offset keeps the grabbed point under the pointer instead of jumping the sprite's
		// centre to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		gameObject.GetComponent<tk2dSprite>().SortingOrder=400;


		if (ActionDownEvent != null)
		{
			ActionDownEvent.Invoke ();
		}

	}
	
	void OnMouseDrag()
	{
		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

		gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);

		place_sprites(gameObject.transform.name, "t");

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent.Invoke ();
		}

	}

	void OnMouseUp()
	{

			GameObject.Find("i").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder=sort;
		gameObject.transform.position=Pos;


		if (ActionUpEvent != null)
		{
			ActionUpEvent.Invoke ();
		}
	}
	
	public void inn()
	{
		
	}
}
