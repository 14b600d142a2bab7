/*
 * Shows the small ad, then loads the belvilioGameLogo2 scene three seconds later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary> Загрузчик сцены статического логотипа компании </summary>
public class LogoBelvilioScriptLoader : MonoBehaviour
{   
    void Start ()
    {
        AdManager.Instance.adShowSmall();
        // The coroutine is started by name, so this string must match Afterlogo.
        StartCoroutine("Afterlogo");
    }
    IEnumerator Afterlogo ()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("belvilioGameLogo2");
    }

}
