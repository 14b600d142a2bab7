/*
 * Unless Sound is 1, starts the clip after 52.5 seconds, the same delay SubwaySound1 uses before
 * stopping, and never stops it here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SubwaySound4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
			if(PlayerPrefs.GetInt("Sound")==1){
			return;
		}else{
			StartCoroutine(inSubway());
			}
	
	}
	IEnumerator inSubway() {

		yield return new WaitForSeconds(52.5f);
		GetComponent<AudioSource>().Play();

		
	}
}
