/*
 * Unless Sound is 1, starts the clip 13 seconds after start, sets its volume to 0.5 after another
 * 1.2 seconds, and stops it 0.2 seconds later, 14.4 seconds in total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SubwaySound2 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("Sound")==1){
			return;
		}else{
		StartCoroutine(SubwayCutSound());
		}

	}
	IEnumerator SubwayCutSound() {
		
		yield return new WaitForSeconds(13f);

		GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1.2f);
		GetComponent<AudioSource>().volume=0.5f;

		yield return new WaitForSeconds(0.2f);
	
		GetComponent<AudioSource>().Stop();

	}
}
