using UnityEngine;

public class BubbleReceiver : MonoBehaviour {

	public GameObject[] BubblesEffectsPrefabs;

	GameObject spawnbubbleEffectpot;

	/// <summary>
	/// Reached through the SendMessageUpwards from BubblesGenerator; it spawns one effect prefab
	/// chosen uniformly, because the int Random.Range excludes its upper bound.
	/// </summary>
	void OnTouchBubbleDown () {
		spawnbubbleEffectpot = Instantiate (BubblesEffectsPrefabs[Random.Range(0,BubblesEffectsPrefabs.Length)], transform.position, transform.rotation) as GameObject;
		spawnbubbleEffectpot.transform.SetParent (this.transform);
	}

}
