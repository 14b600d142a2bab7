using UnityEngine;

public class BubbleTouchParticle : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The touch particle removes itself after 0.35 seconds.
		Destroy (gameObject, 0.35f);
	}

}
