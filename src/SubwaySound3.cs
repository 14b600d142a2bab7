/*
 * Unless Sound is 1, plays the attached clip from 20 seconds after start until 57.5 seconds after
 * start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SubwaySound3 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("Sound")==1){
			return;
		}else{
			StartCoroutine(SubwaybackgFirst2());
		}

	}
	IEnumerator SubwaybackgFirst2() {

		yield return new WaitForSeconds(20f);
		GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(37.5f);

		GetComponent<AudioSource>().Stop();

	}
}
