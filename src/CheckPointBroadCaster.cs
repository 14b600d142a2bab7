/*
 * Relays player entry and exit at a checkpoint trigger to parent objects, bumps the shared
 * checkpoint count and keeps the best count in "PlayerPrefs".
 */
using UnityEngine;

public class CheckPointBroadCaster : MonoBehaviour {

	void OnTriggerEnter(Collider playerR){
		if (playerR.gameObject.CompareTag ("Player"))
		{
			// Reaches CheckPointGenerator.FromcpBroadcaster when this checkpoint is spawned under
			// that generator.
			gameObject.SendMessageUpwards("FromcpBroadcaster");
			Singleton<MainManager>.Instance.CheckPoint ++;

			// Only a higher count is saved. For example, a stored 5 stays while this run counts 3.
			if (PlayerPrefs.GetInt ("CheckPoint") < Singleton<MainManager>.Instance.CheckPoint) {
					PlayerPrefs.SetInt ("CheckPoint", Singleton<MainManager>.Instance.CheckPoint);
			}


		}
	}

	void OnTriggerExit(Collider playerR){
		if (playerR.gameObject.CompareTag ("Player"))
		{
			gameObject.SendMessageUpwards("FromcpBroadcasterExit");
			
		}
	}
}
