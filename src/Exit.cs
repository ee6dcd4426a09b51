/*
 * When the player collides with the exit, reports a win, ends the game through GridManager, then
 * asks the scene's UI_Timer whether the run set a new high score.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
    void Start()
    {
    }

    
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision) {
        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("Game Cleared");
            GridManager.winGame();
            GridManager.GameOver();
            // A UI_Timer must exist in the scene, since FindObjectOfType returns null otherwise.
            if(GameObject.FindObjectOfType<UI_Timer>().CheckHighscore()) 
            {
                Debug.Log("New High Score");
            }
        }
    }
}
