using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Counts elapsed seconds from the start of the scene and shows them as minutes : seconds :
/// hundredths.
/// </summary>
public class UI_Timer : MonoBehaviour
{
    public float time;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Uses scaled deltaTime, so a timeScale of 0 would stop the count.
        time += Time.deltaTime;
        int min = (int)time / 60;
        int sec = (int)time % 60;
        int centiseconds = (int)(time * 100) % 100;
        GetComponent<Text>().text =
            string.Format("{0:00} : {1:00} : {2:00}",min,sec,centiseconds);
    }

    public bool CheckHighscore()
    {
        // The stage is found from the active scene name, so a scene name that is not listed is
        // never recorded.
        return ScoreManager.CheckHighScore(ScoreManager.GetStage(SceneManager.GetActiveScene().name), time);
    }
}
