/*
 * Spawns a touchable bubble after 9.5 seconds and then every 17 seconds, and each bubble lives 2.5
 * seconds. A touch that begins over a layermask2 collider destroys the bubble, messages the
 * parents and spawns a particle that Update eases toward target. The coroutine and the touch code
 * share spawnbubblespot, so whichever spawned last owns it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubblesGenerator : MonoBehaviour {


	public GameObject bubbleprefab;
	public LayerMask layermask2;

	GameObject recipient2;
	Ray rayTouchs2;
	RaycastHit hitObj2;

		public GameObject BPickUpParticle;
		float BubbleSpawnBegan = 9.5f;
		float BubbleSpawnWait = 14.5f;
		float BubbleDestroyWait = 2.5f;

		GameObject spawnbubblespot;

		public Transform target;


	void Start () {
		StartCoroutine (BubblesGeneretor());
	}

	void Update () {

		foreach (Touch touche2 in Input.touches) {

			rayTouchs2 = Camera.main.ScreenPointToRay (touche2.position);




			// Only the frame a touch begins counts, so holding a finger on the bubble triggers
			// once.
			if (Physics.Raycast (rayTouchs2, out hitObj2, Mathf.Infinity, layermask2) && touche2.phase == TouchPhase.Began) {

				BubblePickUp ();

				spawnbubblespot = Instantiate (BPickUpParticle, hitObj2.transform.position, transform.rotation) as GameObject;
				spawnbubblespot.transform.SetParent (this.transform);
				
			}
		}

		if (spawnbubblespot == null) {
			return;
		} else {
		
			// Each frame this covers a Time.deltaTime fraction of the remaining gap, about 1/60 at
			// 60 frames per second, so the particle slows as it nears target.
			spawnbubblespot.transform.position = Vector3.Lerp (spawnbubblespot.transform.position, target.position, Time.deltaTime );

		
		}
		
	}

	void BubblePickUp() {
		
		
		
		Destroy (spawnbubblespot);
		gameObject.SendMessageUpwards("OnTouchBubbleDown", hitObj2.point, SendMessageOptions.DontRequireReceiver); //Посылает parent обьекту сообщение

	}
		
	IEnumerator BubblesGeneretor() {

		yield return new WaitForSeconds(BubbleSpawnBegan);

		while (true) {

			spawnbubblespot = Instantiate (bubbleprefab, transform.position, transform.rotation) as GameObject;
			spawnbubblespot.transform.SetParent (this.transform);

			yield return new WaitForSeconds(BubbleDestroyWait);

			// If a touch has already replaced the field with a particle, this destroys that
			// particle instead of the bubble.
			Destroy (spawnbubblespot);
		
			yield return new WaitForSeconds(BubbleSpawnWait);
		
		}
	}
	
}
