/*
 * Runs a five-item washing sequence driven by the shared counter GameManager.Instance.selected,
 * which i mirrors. started readies the current item t{i}, and tapp plays the tap effects and
 * tweens that item away. When the tween ends, ended advances the counter and either starts the
 * next item or, after the fifth, brings in the next button.
 */
using UnityEngine;

public class s4_kitchen : MonoBehaviour {
	public GameObject[] objects;
	public GameObject spang;

	public GameObject t1;
	public GameObject t2;
	public GameObject t3;
	public GameObject t4;
	public GameObject t5;
	public int i;
	// Use this for initialization
	void Start () {
		TsAdsManager.InitializeAdmobInterstitial ();
		// Resets the shared counter to the first item and copies it into i, because every name
		// lookup below is built from i: with i = 1 they find i1, t1, tt1 and ttt1.
		i=GameManager.Instance.selected = 1;
		objects = GameObject.FindGameObjectsWithTag("trashs");

		started ();

	}
	/// <summary>
	/// GameObject.Find returns null for a name that is not in the scene, so i1 to i5 and t1 to t5
	/// must exist or GetComponent fails here.
	/// </summary>
	public void started(){
		GameObject.Find ("i"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("t"+i).AddComponent<s4_drag> ();
	}
	public void gos(){
		spang.AddComponent<s4_drag2>();
	}
	public void tapp(){
		GameObject.Find ("shw").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("water").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("tap").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("it").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("tt"+i).GetComponent<tk2dSprite>().SortingOrder = 400;
		GameObject.Find ("tt"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("ttt"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("t"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		// Moves the current item to (7.5, -1.8) over 1.5 s after a 1 s delay. iTween then sends
		// ended to this object, and that call is what moves the sequence forward.
		iTween.MoveTo(GameObject.Find ("t"+i),iTween.Hash("x",7.5f,"y",-1.8f,"time",1.5f,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","ended","oncompletetarget",this.gameObject));
	}
	public void ended(){
		GameObject.Find ("shw").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("water").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("tap").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("tap").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("1"));
		// The counter and i advance together. After the fifth item, selected becomes 6, which
		// fails the test below and ends the level.
		GameManager.Instance.selected = GameManager.Instance.selected +1;
		i=GameManager.Instance.selected;
		if (GameManager.Instance.selected< 6) {
			GameObject.Find ("well").GetComponent<AudioSource> ().Play ();
			started ();
		} else {
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.79f, "y", -2.17f, "time", 2.1f, "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
			// The next button keeps pulsing, because the ping-pong loop has no end.
			iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.4f, "y", 1.2f, "time", .9f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
			GameObject.Find ("end").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("ends").GetComponent<AudioSource> ().Play ();
		}
	}

	// Update is called once per frame
	void Update () {
	}
	public void gonext(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Loads scene index 4 from the build settings.
		Application.LoadLevel (4);
	}
}
