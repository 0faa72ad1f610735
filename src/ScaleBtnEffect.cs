using UnityEngine;

/// <summary>
/// The idle pulse that shows a piece can be picked up; iTween.Stop on the piece ends it.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.4f,"y",1.2f,"time",0.9f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}
}
