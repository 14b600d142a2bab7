/*
 * Tracks liquid balls on the plate and ends the game when none remain or when eight or fewer
 * remain just after a checkpoint. While inside a checkpoint, it writes a liters total to
 * "PlayerPrefs" every frame. That total is the base captured on entry plus a bonus tiered by the
 * current ball count. On exit, it adds the last bonus to the shared LeterNumber.
 */
using UnityEngine;

public class FluidDetecPlayerM : MonoBehaviour {

	public GameObject[] arrayOfFluid; 
	
	public bool UpdateOn = true;

	public PauseButtonManager PBManager;

	public bool cpIsEnter = true;
	public bool cpIsExit = true;

	//Leters amounts. 
	private float le1 = 1.0f;
	/// <summary>
	/// The 0.5 and 0.25 bonuses go with the 21 to 39 and 11 to 20 ball tiers.
	/// </summary>
	private float le2 = 0.5f;
	private float le3 = 0.25f;

	private float plusleters;
	private float plusleters2;
	

	// Use this for initialization
	void Start () {
		Singleton<MainManager>.Instance.LeterNumber = 0;
	}
	
	// Update is called once per frame
	void Update () {

		//This is check for ending menu for first time
		if(UpdateOn){
			// Counts balls by tag every frame while UpdateOn holds.
			arrayOfFluid = GameObject.FindGameObjectsWithTag("Fluidball");
			// Zero balls ends the game and reports the achievement.
			if (arrayOfFluid.Length == 0) {
				
				//achivement
				Social.ReportProgress ("ACHIEVEMENT_ID", 100.0, (bool success2) => {
					// handle success or failure
				});
				
		
				EndMenu ();
			}
			
			// Recomputed each frame from the entry base, so a count like 25 writes base + 0.5
			// without stacking across frames.
			if(cpIsEnter == false){
				
				if(arrayOfFluid.Length >= 40){
					PlayerPrefs.SetFloat("LetersWhole", plusleters + le1);
					plusleters2 = le1;			
				} else if (arrayOfFluid.Length >= 21){
					PlayerPrefs.SetFloat("LetersWhole", plusleters + le2);
					plusleters2 = le2;
				} else if (arrayOfFluid.Length >= 11){
					PlayerPrefs.SetFloat("LetersWhole", plusleters + le3);
					plusleters2 = le3;
				} else {
					PlayerPrefs.SetFloat("LetersWhole", plusleters);
					plusleters2 = 0f;
				}
					
			}

			// Runs once per exit: eight or fewer balls ends the game, and either way the flag
			// resets.
			if(cpIsExit == false){
				if(arrayOfFluid.Length <= 8){
					EndMenu ();
					cpIsExit = true;
				}else cpIsExit = true;
				
			}
		}

	}

	//destroy fluids
	void OnTriggerExit(Collider col) {
		// Balls leaving this trigger are destroyed, which lowers the count.
		if (col.gameObject.CompareTag ("Fluidball")) {
			Destroy(col.gameObject);
		}
	}


	//FROM CHECKPOINT BROADCASTER
	public void FromcpGenBroad(){
		// Captures the saved total as the base for this checkpoint's bonus.
		cpIsEnter = false;
		plusleters = PlayerPrefs.GetFloat("LetersWhole");
		plusleters2 = 0f;
	}
	
	public void FromcpGenBroadExit(){

		cpIsEnter = true;
		cpIsExit = false;
		plusleters = PlayerPrefs.GetFloat("LetersWhole");
		// Adds the bonus from the last frame inside the checkpoint.
		Singleton<MainManager>.Instance.LeterNumber += plusleters2;

	}


	public void EndMenu(){

		UpdateOn = false;
		// Nearly stops game time before showing the end menu.
		Time.timeScale = (0.0000001f);
		PBManager.EndGMenuAppears ();
	}

}
