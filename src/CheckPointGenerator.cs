/*
 * Keeps one checkpoint prefab ahead of the player by spawning a random prefab further along +z and
 * destroying the oldest one. Spacing grows over time through a timed coroutine. Child checkpoints
 * call FromcpBroadcaster and FromcpBroadcasterExit. Those relay to FluidDetecPlayerM and flash a
 * UI mark for 3 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CheckPointGenerator : MonoBehaviour {

	public GameObject[] CheckPointPrefab;
	/// <summary>
	/// Z position for the next spawn; every spawn advances it by LengthOfPrefab.
	/// </summary>
	private float Zspawn2 = 7.5f;
	private float LengthOfPrefab = 25.1f;
	private float safeZone2 = 5.0f;
	private int amounCheckPointsOnScreen = 1;

	private Transform playerVeriable2;
	private List<GameObject> activeCheckPoint;

	private FluidDetecPlayerM fdpmScript;

	private GameObject CheckPmark; //UI mark


	// Use this for initialization
	void Start () {
		// Both counters are zeroed before the first checkpoint exists, so each run counts from 0.
		Singleton<MainManager>.Instance.CheckPointTemp = 0;
		CheckPmark = GameObject.Find ("CheckPointMark");
		CheckPmark.SetActive (false);

		fdpmScript = GameObject.FindWithTag ("Plate").GetComponentInChildren<FluidDetecPlayerM>();

		Singleton<MainManager>.Instance.CheckPoint = 0;
		activeCheckPoint = new List<GameObject> ();

		playerVeriable2 = GameObject.FindGameObjectWithTag ("Player").transform;
		
		// Spawns the first checkpoint at z = 7.5.
		for(int i=0; i<amounCheckPointsOnScreen; i++){
			SpawnGroundQuads(-1); // -1 to pick random values
		}

	
		StartCoroutine (CheckPointsIncr ());


	}

	/// <summary>
	/// Widens spacing at 55, 80, 90, 120 and 130 seconds after start, because each wait follows the
	/// last.
	/// </summary>
	IEnumerator CheckPointsIncr(){

		yield return new WaitForSeconds (55.0f);
		LengthOfPrefab = 48.5f;
		safeZone2 = 25.0f;

		yield return new WaitForSeconds (25.0f);
		LengthOfPrefab = 69.8f;

		yield return new WaitForSeconds (10.0f);
		LengthOfPrefab = 87.4f;

		yield return new WaitForSeconds (30.0f);
		LengthOfPrefab = 110.6f;

		yield return new WaitForSeconds (10.0f);
		LengthOfPrefab = 179.3f;
		safeZone2 = 75.0f;
		
		
	
	}

	// Update is called once per frame
	void Update () {
		// With one checkpoint on screen, for example at z = 7.5 with Zspawn2 at 32.6, the test is
		// player.z − 5 > 32.6 − 25.1. Once the player passes z = 12.5, a new checkpoint spawns at
		// 32.6 and the old one is destroyed.
		if(playerVeriable2.position.z-safeZone2 > (Zspawn2 - (amounCheckPointsOnScreen * LengthOfPrefab))){
			SpawnGroundQuads(-1);
			DestroyGroundQuads();
		}
	}

	private void SpawnGroundQuads(int prefabIndex = -1){
		GameObject quadPick;
			quadPick = (GameObject) Instantiate(CheckPointPrefab[Random.Range(0, CheckPointPrefab.Length)]);

		quadPick.transform.SetParent (this.transform);
		quadPick.transform.position = Vector3.forward * Zspawn2;
		// The length in effect at spawn time sets the gap to the next checkpoint.
		Zspawn2 += LengthOfPrefab;
			
		activeCheckPoint.Add(quadPick);
	}

	/// <summary>
	/// Removes the oldest checkpoint, index 0, so the list stays in spawn order.
	/// </summary>
	void DestroyGroundQuads(){
		Destroy(activeCheckPoint[0]);
		activeCheckPoint.RemoveAt(0);
	}

	/// <summary>
	/// Invoked by SendMessageUpwards from a child checkpoint on player entry.
	/// </summary>
	public void FromcpBroadcaster(){
		CheckPmark.SetActive (true);
		StartCoroutine (CheckPMarkvisible ());
		fdpmScript.SendMessage ("FromcpGenBroad");
	}

	public void FromcpBroadcasterExit(){
		fdpmScript.SendMessage ("FromcpGenBroadExit");
	}

	/// <summary>
	/// Counts each mark display in CheckPointTemp, then hides the mark after 3 seconds.
	/// </summary>
	IEnumerator CheckPMarkvisible(){
		Singleton<MainManager>.Instance.CheckPointTemp ++;
		yield return new WaitForSeconds (3.0f);
		CheckPmark.SetActive(false);
	}

}
