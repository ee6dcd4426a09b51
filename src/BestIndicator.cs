/*
 * Shows the stored best time for the active scene's stage on the attached Text as minutes, seconds
 * and centiseconds, or blanks the text when the scene maps to stage 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BestIndicator : MonoBehaviour
{
    void Start()
    {
        int stageIndex = ScoreManager.GetStage(SceneManager.GetActiveScene().name);
        if(stageIndex == 0)
        {
            GetComponent<Text>().text = "";
            return;
        }
        float best = ScoreManager.HighScoreOf(stageIndex);
        // Example: best 83.456 gives 83 / 60 = 1 minute, 83 % 60 = 23 seconds and (int)8345.6 %
        // 100 = 45 centiseconds, shown as 01 : 23 : 45.
        int minutes = (int)best / 60;
        int seconds = (int)best % 60;
        int centiseconds = (int)(best * 100) % 100;
        GetComponent<Text>().text = $"Best\n{minutes:00} : {seconds:00} : {centiseconds:00}";
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
