using UnityEngine;
using GooglePlayGames;

public class FirstConnectToGPG : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayGamesPlatform.Activate ();
		PlayGamesPlatform.DebugLogEnabled = false;
		
		// The result is saved as "gpgInOut": 1 when sign-in succeeds, 2 when it fails.
		Social.localUser.Authenticate ((bool success) => {
			// handle success or failure
			
				if(success){
					PlayerPrefs.SetInt ("gpgInOut", 1);
				}else{
					PlayerPrefs.SetInt ("gpgInOut", 2);
				}
			
		});
	}
}
