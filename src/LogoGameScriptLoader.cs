/*
 * Plays the title text's Animation, then loads the MenuMain scene three seconds later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LogoGameScriptLoader : MonoBehaviour
{
    public Text titleGame; //анимация игры

    void Start() {
        StartCoroutine(Anim01());
        titleGame.GetComponent<Animation>().Play();

    }
    IEnumerator Anim01() {

        titleGame.GetComponent<Animation>().Play();

        // The wait uses scaled time, so a zero time scale holds the scene change.
        yield return new WaitForSeconds(3f); //анимация игры
        SceneManager.LoadScene("MenuMain");
    }

}
