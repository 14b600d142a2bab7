/*
 * Copies the MainManager singleton's coin, meter, liter and checkpoint values into UI text every
 * frame, filling both a live label and an "After" label for each. The liter labels are shown only
 * in the scene named "endlessmap1". Update still writes to them in other scenes while they are
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UpdateUI : MonoBehaviour {

	[SerializeField]
	private Text coinsText;
	[SerializeField]
	private Text coinsTextAfter;

	[SerializeField]
	private Text metersText;
	[SerializeField]
	private Text metersTextAfter;

	[SerializeField]
	private Text letersText;
	[SerializeField]
	private Text letersTextAfter;

	[SerializeField]
	private Text letersJustTitle;



	[SerializeField]
	private Text CheckPText;

	void Start() {

		string cSceneN = SceneManager.GetActiveScene().name;

		if (cSceneN != "endlessmap1") {
			letersText.enabled = false;
			letersTextAfter.enabled = false;

			letersJustTitle.enabled = false;

		} else {
			letersText.enabled = true;
			letersTextAfter.enabled = true;

			letersJustTitle.enabled = true;
		}


	}

	// Update is called once per frame
	void Update () {
		coinsText.text = Singleton<MainManager>.Instance.CoinNumber.ToString();
		coinsTextAfter.text = Singleton<MainManager>.Instance.CoinNumber.ToString();
		// "F1" keeps one decimal, so 12.34 becomes "12.3m"; the After labels omit the unit.
		metersText.text = Singleton<MainManager>.Instance.MeterNumber.ToString("F1") + "m";
		metersTextAfter.text = Singleton<MainManager>.Instance.MeterNumber.ToString("F1");
		letersText.text = Singleton<MainManager>.Instance.LeterNumber.ToString("F1") + "l";
		letersTextAfter.text = Singleton<MainManager>.Instance.LeterNumber.ToString("F1");


		// Concatenating with string.Empty turns CheckPointTemp into text.
		CheckPText.text = Singleton<MainManager>.Instance.CheckPointTemp + string.Empty;
	}
}
