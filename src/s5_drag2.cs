/*
 * Drags the brush and fades four wipe sprites, w1 to w4, when the brush is rubbed inside a fixed
 * world-space box for each one. A drag frame counts as rubbing only when the brush has moved since
 * the position stored in vec1, with a acting as a toggle. Each counted frame inside a box plays a
 * scrub sound and removes 0.1 alpha. The first time a sprite's alpha goes below zero, it plays a
 * star burst and a task sound, guarded by the private w flags. On release, the hint is shown
 * unless all four sprites are wiped, and the brush returns to its start.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class s5_drag2 : MonoBehaviour
{
	
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public int sort;
	public GameObject o;
	/// <summary>
	/// Per-sprite flags hold 0 until the star burst for that sprite has played and 1 afterwards, so
	/// each burst happens once per component instance.
	/// </summary>
	private int w1=0;
	private int w2=0;
	private int w3=0;
	private int w4=0;
	public int a;
	public int b;
	public int c;
	public Vector3 vec1;
	public event System.Action ActionDownEvent;

	public event System.Action ActionMoveEvent;

	public event System.Action ActionUpEvent;
	void Start ()
	{
		w1 = 0;
		w2 = 0;
		w3=0;
		w4=0;
		Pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;
	}
	
	void OnMouseDown ()
	{
		// Unlike s5_drag, this hides the hint while the brush is held and decides it again on
		// release.
		GameObject.Find ("i").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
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

		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0f);    
		// Trace: when a is 0, vec1 takes the current position and a becomes 1, so the comparison
		// below matches and nothing is rubbed this frame. On the next frame, if the pointer moved,
		// a resets to 0 and rubbing runs; if it did not move, a stays 1. So rubbing counts on at
		// most every other drag frame, and only while the brush is moving.
		if (a == 0) {
			vec1 = transform.position;
			a = 1;
		}
		if (vec1 != transform.position) {
			a = 0;
			b=0;
		}
		//rub1
		if (gameObject.name == "brush" && a == 0) {
			// Box for w1 is x strictly between -2.51 and -1.82 and y between 0.5 and 1.12. The
			// name check limits rubbing to an object named brush.
			if (gameObject.transform.position.x > -2.51f) {
				if (gameObject.transform.position.y > .5f) {
					if (gameObject.transform.position.x < -1.82f) {
						if (gameObject.transform.position.y < 1.12f) {
							// Starting from alpha 1, about ten counted frames inside the box bring
							// w1 to zero. Because the test is >= 0, one more step can push the
							// alpha below zero, which the check after the box needs.
							if (GameObject.Find ("w1").GetComponent<tk2dSprite> ().color.a >= 0f) {
								GameObject.Find ("brr").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("w1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w1").GetComponent<tk2dSprite> ().color.a - 0.1f);
							}		
						}
					}
				}
			} 
			// This check sits outside the box test, so it fires on the next counted frame anywhere
			// once the alpha is negative. It moves star onto w1 and takes another 0.1 off before
			// playing the burst.
			if (GameObject.Find ("w1").GetComponent<tk2dSprite> ().color.a < 0f && w1 == 0) {
				GameObject.Find ("star").transform.position = GameObject.Find ("w1").transform.position;
				GameObject.Find ("w1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w1").GetComponent<tk2dSprite> ().color.a - 0.1f);
				GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
				w1 = 1;

			}
		}
		//rub2
		if (gameObject.name == "brush" && a == 0) {
			// Box for w2 is x 1.16 to 1.99 and y 0.57 to 1.16, with the same fade and burst steps
			// as w1.
			if (gameObject.transform.position.x > 1.16f) {
				if (gameObject.transform.position.y > .57f) {
					if (gameObject.transform.position.x < 1.99f) {
						if (gameObject.transform.position.y < 1.16f) {
							if (GameObject.Find ("w2").GetComponent<tk2dSprite> ().color.a >= 0f) {
								GameObject.Find ("brr").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("w2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w2").GetComponent<tk2dSprite> ().color.a - 0.1f);
							}		
						}
					}
				}
			} 
			if (GameObject.Find ("w2").GetComponent<tk2dSprite> ().color.a < 0f && w2 == 0) {
				GameObject.Find ("star").transform.position = GameObject.Find ("w2").transform.position;
				GameObject.Find ("w2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w2").GetComponent<tk2dSprite> ().color.a - 0.1f);
				GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
				w2 = 1;
			}
		}
		//rub3
		if (gameObject.name == "brush" && a == 0) {
			// Box for w3 is x 2.91 to 3.63 and y 0.68 to 1.07.
			if (gameObject.transform.position.x > 2.91f) {
				if (gameObject.transform.position.y > .68f) {
					if (gameObject.transform.position.x < 3.63f) {
						if (gameObject.transform.position.y < 1.07f) {
							if(GameObject.Find ("w3").GetComponent<tk2dSprite> ().color.a >= 0f) {
								GameObject.Find ("brr").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("w3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w3").GetComponent<tk2dSprite> ().color.a - 0.1f);
							}		
						}
					}
				}
			} 
			if (GameObject.Find ("w3").GetComponent<tk2dSprite> ().color.a < 0f && w3 == 0) {
				GameObject.Find ("star").transform.position = GameObject.Find ("w3").transform.position;
				GameObject.Find ("w3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,GameObject.Find ("w3").GetComponent<tk2dSprite> ().color.a - 0.1f);
				GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
				w3 = 1;
			}
		}
		//rub4
		if (gameObject.name == "brush" && a == 0) {
			// Box for w4 is x -0.07 to 0.65 and y -0.83 to 1.26, which makes it much taller than
			// the other three.
			if (gameObject.transform.position.x > -0.07f) {
				if (gameObject.transform.position.y > -.83f) {
					if (gameObject.transform.position.x < .65f) {
						if (gameObject.transform.position.y < 1.26f) {
							if (GameObject.Find ("w4").GetComponent<tk2dSprite> ().color.a >= 0f) {
								GameObject.Find ("brr").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("w4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("w4").GetComponent<tk2dSprite> ().color.a - 0.1f);
							}		
						}
					}
				}
			} 
			if (GameObject.Find ("w4").GetComponent<tk2dSprite> ().color.a < 0f && w4 == 0) {
				GameObject.Find ("star").transform.position = GameObject.Find ("w4").transform.position;
				GameObject.Find ("w4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,  GameObject.Find ("w4").GetComponent<tk2dSprite> ().color.a - 0.1f);
				GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
				w4 = 1;
			}
		}
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp ()
	{
		// The hint is hidden only when all four w sprites are at or below zero alpha, the same
		// condition s5_bath.Update uses to move on. If any sprite is left, the hint shows again.
		if (GameObject.Find ("w1").GetComponent<tk2dSprite> ().color.a <= 0f) {
			if (GameObject.Find ("w2").GetComponent<tk2dSprite> ().color.a <= 0f) {
				if (GameObject.Find ("w3").GetComponent<tk2dSprite> ().color.a <= 0f) {
					if (GameObject.Find ("w4").GetComponent<tk2dSprite> ().color.a <= 0f) {
						GameObject.Find ("i").GetComponent<tk2dSprite> ().color= new Color(1f,1f,1f,0f);
					} else {
						GameObject.Find ("i").GetComponent<tk2dSprite> ().color= new Color(1f,1f,1f,1f);
					}
				} else {
					GameObject.Find ("i").GetComponent<tk2dSprite> ().color= new Color(1f,1f,1f,1f);
				}
			} else {
				GameObject.Find ("i").GetComponent<tk2dSprite> ().color= new Color(1f,1f,1f,1f);
			}
		} else {
			GameObject.Find ("i").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}

		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
		// Every release returns the brush to the position saved in Start and restores its sorting
		// order.
		gameObject.transform.position = Pos;
		

		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}

	}
	public void inn(){

	}
}
