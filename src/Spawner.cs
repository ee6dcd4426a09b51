/*
 * Drives one round of play. It seeds the stored best times, resets GridManager and creates falling
 * groups with weighted random shapes and blocks. It drops meteors at random intervals and handles
 * the game-over panel, pause, restart and fast drop. Each new group is first created as a preview
 * at (-8, 10, 0); the next call to spawnNext moves it to this spawner and activates it. So the
 * Start call only creates the preview, and a later Ready call releases it. The order of calls in
 * Start matters: grid reset, fall time, first preview, first meteor delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spawner : MonoBehaviour
{
    private bool isPause;

    /// <summary>
    /// groupsWeight and blocksWeight are matched by index to groups and blocks. Each weight array
    /// must be at least as long as its item array, because RandomWeight indexes both the same way.
    /// </summary>
    public GameObject[] groups;
    public GameObject[] blocks;
    public int[] groupsWeight;
    public int[] blocksWeight;
    /// <summary>
    /// The preview group that the next spawnNext call will activate; it is null before the first
    /// call.
    /// </summary>
    private GameObject next;


    public GameObject meteor;
    /// <summary>
    /// lastMeteor starts at 0, so the first meteor becomes due nextMeteor seconds after the level
    /// loads.
    /// </summary>
    private float lastMeteor;
    private float nextMeteor;
    public float meteorTimemin;
    public float meteorTimemax;
    public float fallTimeOverride;
    public bool meteorEnable;

    public bool tetrisDisable;

    public GameObject PauseUI;

    public Text GameoverText;

    public UI_Timer timer;


    /// <summary>
    /// Lets Ready release the first piece only once. It is cleared when Tetris is disabled so that
    /// Ready then does nothing.
    /// </summary>
    private bool fanfare = true;

    // Start is called before the first frame update
    void Start()
    {
        // Only HS1 is checked. If it is missing, all five stages get 3600 seconds (one hour), so
        // any real finish time beats it.
        if (!PlayerPrefs.HasKey("HS1"))
        {
            PlayerPrefs.SetFloat("HS1",3600f);
            PlayerPrefs.SetFloat("HS2",3600f);
            PlayerPrefs.SetFloat("HS3",3600f);
            PlayerPrefs.SetFloat("HS4",3600f);
            PlayerPrefs.SetFloat("HS5",3600f);
        }


        GridManager.Reset();
       
        // With tetrisDisable set, no piece is created, the fall time is not set and no meteor
        // delay is drawn.
        if (tetrisDisable)
        {
            fanfare = false;
            return;
        }

        GridManager.fallTime = fallTimeOverride;
        spawnNext();

        nextMeteor = Random.Range(meteorTimemin, meteorTimemax);
    }

    // Update is called once per frame
    void Update()
    {
       
        if (GridManager.gameover)
        {
            if (GridManager.win)
            {
                // The cast binds before the division, so whole seconds are used. For example,
                // 125.37 s gives min 2, sec 5 and centiseconds 37, shown as "02 : 05 : 37".
                int min = (int)timer.time / 60;
                int sec = (int)timer.time % 60;
                int centiseconds = (int)(timer.time * 100) % 100;
                GameoverText.text = "Finish!! you use "
                    + string.Format("{0:00} : {1:00} : {2:00}", min, sec, centiseconds);
                PauseUI.SetActive(true);
            }
            else
            {
                GameoverText.text = "Game Over!!";
                PauseUI.SetActive(true);

            }
        }

        // When a meteor is due, a column from 0 to 29 is picked. The meteor spawns only if that
        // column's top cell (row 29) is empty. If not, the timers stay as they are and a new
        // column is tried on the next frame.
        if (Time.timeSinceLevelLoad - lastMeteor >= nextMeteor && meteorEnable)
        {
            int x = Random.Range(0, 30);
           
            if (GridManager.grid[x, 29] == null)
            {
                Instantiate(meteor, new Vector3(x, 29, -1), Quaternion.identity);
                lastMeteor = Time.timeSinceLevelLoad;
                nextMeteor = Random.Range(meteorTimemin, meteorTimemax);
            }
        }


        if (Input.GetKeyDown(KeyCode.Backspace))
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        }


        if (Input.GetKeyDown(KeyCode.P))
        {
            // GridManager.Pause is called on every press. The local isPause flag only decides
            // whether the pause panel is shown or hidden.
            GridManager.Pause();
            if(isPause == false)
            {
                isPause = true;
                pause();
            }else if (isPause == true)
            {
                isPause = false;
                resume();
            }
            
        }


        // Holding the down arrow drops the fall interval to 0.1 s. Releasing it restores the
        // level's value.
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            GridManager.fallTime = 0.1f;
        }

        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            GridManager.fallTime = fallTimeOverride;
        }

    }

    public void spawnNext()
    {
        // Once the game is over, no preview is activated and no new one is made.
        if (GridManager.gameover) return;
       
        if (next != null)
        {
            next.transform.position = transform.position;
            next.GetComponent<Group>().Activate();
        }

        // The new preview's shape is chosen by weight. Each placeholder child is then swapped for
        // a weighted random block prefab at the same position.
        GameObject group = RandomWeight(groups, groupsWeight);
        next = Instantiate(group, new Vector3(-8, 10, 0), Quaternion.identity);
        for (int i = 0; i < next.transform.childCount; i++)
        {
            GameObject block = next.transform.GetChild(i).gameObject;
            GameObject randomBlockPrefab = RandomWeight(blocks, blocksWeight);
            GameObject randomBlock = Instantiate(randomBlockPrefab, block.transform.position, Quaternion.identity);
            randomBlock.transform.SetParent(next.transform);
            // The old block is detached before Destroy because Destroy only takes effect at the
            // end of the frame. Without the detach, childCount would grow on each pass and the
            // loop would keep meeting the new blocks.
            block.transform.SetParent(null);
            Destroy(block);
            // Putting the new block back at index i keeps the child order, so GetChild(i + 1) on
            // the next pass is the next original placeholder.
            randomBlock.transform.SetSiblingIndex(i);
        }
    }


    public int SumArray(int[] array)
    {
        int sum = 0;
        foreach (int i in array)
            sum += i;
        return sum;
    }


    public GameObject RandomWeight(GameObject[] items, int[] weight)
    {
        // Picks a value in [0, total weight) and subtracts weights in order until the value goes
        // negative. With weights {3, 1, 2}, a value of 4 goes to 1, then 0, then -2, so items[2]
        // is picked. A value of 3 goes to 0, then -1, so items[1] is picked. An item with weight 0
        // is never picked.
        int random = UnityEngine.Random.Range(0, SumArray(weight));
        for (int i = 0; i < items.Length; i++)
        {
            random -= weight[i];

            if (random < 0)
            {
                return items[i];
            }
        }
        //Shouldn't reach this point;
        Debug.Log("Random fall off");
        return items[items.Length - 1];
    }


    /// <summary>
    /// Releases the first piece, the preview made in Start, on the first call only. Later calls do
    /// nothing.
    /// </summary>
    public void Ready()
    {
        if (fanfare)
        {
            fanfare = false;
            spawnNext();

        }
    }

    public void pause()
    {
        PauseUI.SetActive(true);
    }

    public void resume()
    {
        PauseUI.SetActive(false);
    }

    public void Retry()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    public void ReturnToMainmenu()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Main menu");
    }
}
