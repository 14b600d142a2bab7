using UnityEngine;

public class CoinTouchParticle : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The particle removes itself 0.5 s after it spawns.
		Destroy (gameObject, 0.5f);	
	}

}
