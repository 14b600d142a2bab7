/*
 * Collects every coin on the chosen layers within 3.5 units each frame, spawning a particle and
 * adding one coin per hit.
 */
using UnityEngine;

public class CoinSphereOverL : MonoBehaviour {
	private float radius = 3.5f;

	public Collider[] CoinsCol;
	public LayerMask CoinsTouchMask;
	public GameObject PickUpParticle;

	void Update () {
	
		// Each overlapped collider's whole GameObject is destroyed, so a coin is counted once.
		CoinsCol = Physics.OverlapSphere (transform.position, radius, CoinsTouchMask);
		foreach (Collider c in CoinsCol) {
			Instantiate(PickUpParticle,c.transform.position , new Quaternion());
			Destroy (c.transform.gameObject);
			Singleton<MainManager>.Instance.CoinNumber ++;
		}
	}


}
