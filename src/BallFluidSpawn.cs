/*
 * Spawns one fluidprefab at this object's position and rotation on start and makes it a child of
 * this object.
 */
using UnityEngine;

public class BallFluidSpawn : MonoBehaviour {

	public GameObject fluidprefab;

	// Use this for initialization
	void Start () {

		GameObject fluidspawn = Instantiate (fluidprefab, transform.position, transform.rotation) as GameObject;
		fluidspawn.transform.SetParent (this.transform);
	}
}
