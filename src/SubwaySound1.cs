/*
 * Unless Sound is 1, plays the attached AudioSource at start and stops it 52.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SubwaySound1 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("Sound")==1){
			return;
		}else{
			GetComponent<AudioSource>().Play();
			StartCoroutine(SubwaybackgFirst());
		}
	
	}
	IEnumerator SubwaybackgFirst() {
	
		yield return new WaitForSeconds(52.5f);

		GetComponent<AudioSource>().Stop();

	}
}
