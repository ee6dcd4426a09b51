/*
 * Keeps one best time per stage in PlayerPrefs under the key "HS" followed by the stage number.
 * The stage number comes from the scene name. A lower time counts as better.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public static float HighScoreOf(int stage)
    {
        return PlayerPrefs.GetFloat("HS" + stage.ToString());
    }

    public static bool CheckHighScore(int stage, float time)
    {
        // Stage 0 is what GetStage returns for unlisted scenes, so those never record a time.
        if (stage == 0) return false;
        float hs = HighScoreOf(stage);

        // For example, a stored 3600 and a time of 95.2 for stage 3 writes 95.2 to "HS3" and
        // returns true. A later 120.0 returns false.
        if (time < hs)
        {
            PlayerPrefs.SetFloat("HS" + stage.ToString(), time);
            return true;
        }
    
        return false;
    }
    

    /// <summary>
    /// Maps a scene name to a stage number from 1 to 5; any other name gives 0. The match is exact
    /// and case-sensitive.
    /// </summary>
    public static int GetStage(string name)
    {
        if (name=="Clean your mess")
        {
            return 1;
        }else if (name=="DQ")
        {
            return 2;
        }else if (name=="Golden gate")
        {
            return 3;
        }else if (name=="kamekameha")
        {
            return 4;
        }
        else if (name == "Lava flood")
        {
            return 5;
        }

        return 0;
    }
}
