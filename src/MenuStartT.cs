/*
 * Sets the text of the location menu's labels once, when the scene starts, in one of three
 * languages chosen by the PlayerPrefs integer "Translation": 0 English, 1 Ukrainian, 2 Russian.
 * Any other value leaves every label with the text it already has in the scene. A missing key
 * reads as 0, so English is the default.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;


// Just to display these strings i neeeeed for languages!

public class MenuStartT : MonoBehaviour {

	public Text endless1;
	public Text city;
	public Text cityee;
	public Text jungle;
	public Text jungleee;
	public Text subway;
	public Text subwayee;

	public Text backbutton;
	public Text messPrevStar;

	void Start () {
		if (PlayerPrefs.GetInt ("Translation") == 0) {
			endless1.text = "endless 1";
			city.text = "city";
			cityee.text = "Big and Green";
			jungle.text = "jungle";
			jungleee.text = "Dinosaur? Where?";
			subway.text = "subway";
			subwayee.text = "He's beginning to believe";
			backbutton.text = "back";
			messPrevStar.text = "you need at least one star from previous map";



		} else if (PlayerPrefs.GetInt ("Translation") == 1) {

			endless1.text = "нескiнченна 1";
			// Only the Ukrainian and Russian branches shrink this label, to 16; the English branch
			// keeps the size set in the scene.
			endless1.fontSize = 16;
			city.text = "мiсто";
			cityee.text = "Великий та Зелений";
			jungle.text = "джунглi";
			jungleee.text = "Динозавр? Де?";
			subway.text = "метро";
			subwayee.text = "Він починає вірити";
			backbutton.text = "назад";
			messPrevStar.text = "вам потрібна хоча б одна зірка з попередньої карти";



		} else if (PlayerPrefs.GetInt ("Translation") == 2) {

			endless1.text = "бесконечная 1";
			endless1.fontSize = 16;
			city.text = "город";
			cityee.text = "Большой и Зеленый";
			jungle.text = "джунгли";
			jungleee.text = "Динозавр? Где?";
			subway.text = "метро";
			subwayee.text = "Он пытается поверить";
			backbutton.text = "назад";
			messPrevStar.text = "вам нужна хотя бы одна звезда с предыдущей карты";
		}
	}
}
