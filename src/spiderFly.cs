using UnityEngine;

public class spiderFly : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// Replays idle whenever it stops, keeping it looping regardless of clip settings.
		if (!animation.IsPlaying("idle")) {
			animation.Play("idle");
		}
	}
}
