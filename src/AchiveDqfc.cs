using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// GUI Achivments
/// </summary>
public class AchiveDqfc : MonoBehaviour
{
    // Public UI
    public Text coinsAchivedqfcMenu;

    void Start ()
    {
        // A missing "CoinsWhole" key reads as 0, so a fresh install shows coins:0.
        coinsAchivedqfcMenu.text = "coins:" + PlayerPrefs.GetInt("CoinsWhole").ToString();
    }
}
