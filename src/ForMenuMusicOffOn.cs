/*
 * Enables the AudioSource and the MenuMusic component unless Music is 1. It checks again every
 * frame, so a change made elsewhere applies at once.
 */
using UnityEngine;

public class ForMenuMusicOffOn : MonoBehaviour {

    AudioSource auSourc;
    MenuMusic MusScript;


    // Use this for initialization
    void Start () {

        auSourc = GetComponent<AudioSource>();
        MusScript = GetComponent<MenuMusic>();
	
		if(PlayerPrefs.GetInt("Music")==1){
            // Disabling MenuMusic also stops the LoadingScene check in its Update.
            auSourc.enabled = false; MusScript.enabled = false;
            

        }else{
            auSourc.enabled = true; MusScript.enabled = true;
        }
	
	}
	void Update(){

		if(PlayerPrefs.GetInt("Music")==1){
            auSourc.enabled = false; MusScript.enabled = false;


        }else{
            auSourc.enabled = true; MusScript.enabled = true;
        }
		}
}
