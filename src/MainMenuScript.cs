/*
 * Main menu button handlers that quit, open the level or tutorial select scenes, or reset high
 * scores; the reset overwrites five stored times and swaps the menu canvas for a confirmation
 * panel, which CloseUI swaps back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuScript : MonoBehaviour
{
    [SerializeField]
    private GameObject ResetHighScoreUI;
    [SerializeField]
    private GameObject OldCanvas;

    public void Exit()
    {
        Debug.Log("press");
        // Application.Quit is ignored in the editor, so the log line is the only visible sign of
        // the press there.
        Application.Quit();
    }
    public void SelLv()
    {
        SceneManager.LoadScene("Level select");
    }
    public void TutorialSel()
    {
        SceneManager.LoadScene("Tutorial select");
    }
    public void ResetHighScore()
    {
        // Each of the five keys HS1 to HS5 is set to 3600 seconds, one hour.
        PlayerPrefs.SetFloat("HS1", 3600);
        PlayerPrefs.SetFloat("HS2", 3600);
        PlayerPrefs.SetFloat("HS3", 3600);
        PlayerPrefs.SetFloat("HS4", 3600);
        PlayerPrefs.SetFloat("HS5", 3600);
        ResetHighScoreUI.SetActive(true);
        OldCanvas.SetActive(false);
    }
    public void CloseUI()
    {
        ResetHighScoreUI.SetActive(false);
        OldCanvas.SetActive(true);
    }
}
