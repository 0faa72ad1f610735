/*
 * Drags a second-phase sprite onto its target, the object named with this sprite's name plus "a".
 * Pressing stops the sprite's tweens, raises its sorting order to 400 and shows the target at 0.3
 * alpha as a hint. Each drag step calls place_sprites. Within 0.4 of the target on both axes,
 * place_sprites removes this component, hides the sprite, makes the target fully opaque and adds
 * one to GameManager.Instance.count. Releasing hides the hint, returns the sprite to its start and
 * starts a looping scale pulse.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class s1_drag2 : MonoBehaviour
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
		if (GameObject.Find(first_object).transform.position.x> GameObject.Find(second_object).transform.position.x -0.4f)
		{
			if (GameObject.Find(first_object).transform.position.y> GameObject.Find(second_object).transform.position.y -0.4f)
			{
				if (GameObject.Find(first_object).transform.position.x< GameObject.Find(second_object).transform.position.x +0.4f)
				{
					if (GameObject.Find(first_object).transform.position.y< GameObject.Find(second_object).transform.position.y +0.4f)
					{
						Destroy(GameObject.Find(first_object).GetComponent<s1_drag2>());
						GameObject.Find("task").GetComponent<AudioSource>().Play();
						GameObject.Find("star").transform.position=GameObject.Find(second_object).transform.position;
						GameObject.Find("star").GetComponent<ParticleSystem>().Play();
						GameObject.Find(first_object).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
						gameObject.GetComponent<tk2dSprite>().SortingOrder=0;
						// s1_counter finishes its scene when this reaches 9, so nine placements
						// are needed there.
						GameManager.Instance.count++;
						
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
		
		// Stops the ping-pong pulse started on release, which would otherwise keep scaling the
		// sprite during the drag.
		iTween.Stop(gameObject);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		gameObject.GetComponent<tk2dSprite>().SortingOrder=400;
		// A target named with this name plus "a" must exist for every dragged sprite, or this
		// lookup fails.
		GameObject.Find(gameObject.transform.name+"a").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0.3f);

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
		place_sprites(gameObject.transform.name, gameObject.transform.name+"a");
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent.Invoke ();
		}
		

		
	}
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		GameObject.Find(gameObject.transform.name+"a").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		gameObject.GetComponent<tk2dSprite>().SortingOrder=sort;
		gameObject.transform.position=Pos;
		// pingPong loops the scale between its current size and 1.4 by 1.2 until the next press
		// stops it.
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.4f,"y",1.2f,"time",0.9f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));

		if (ActionUpEvent != null)
		{
			ActionUpEvent.Invoke ();
		}
	}
	
	public void inn()
	{
		
	}
}
