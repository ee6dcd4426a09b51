using UnityEngine;

/// <summary>
/// The state that the scripts share: the 30 by 30 grid in world units, the fall time, the end of
/// the run and the bullet count.
/// </summary>
public static class GridManager
{
    public static Transform[,] grid = new Transform[30, 30];
    public static float fallTime;
    public static bool gameover;
    public static bool win;
    public static int bullet;

    public static Vector2 V2round(Vector2 v)
    {
        return new Vector2(Mathf.Round(v.x), Mathf.Round(v.y));
    }

    public static Vector2 Locate(Transform tile)
    {
        return V2round(tile.position);
    }

    public static void winGame()
    {
        win = true;
    }

    public static void loseGame()
    {
        win = false;
    }

    // Stops the game clock, so the timer, the piece and the meteors stop with it.
    public static void GameOver()
    {
        gameover = true;
        Time.timeScale = 0;
    }

    public static void Pause()
    {
        Time.timeScale = Time.timeScale == 0 ? 1 : 0;
    }

    public static void Reset()
    {
        grid = new Transform[30, 30];
        gameover = false;
        win = false;
        Time.timeScale = 1;
        bullet = 0;
    }

    public static void Pickup()
    {
        bullet++;
    }

    public static void Reload()
    {
        bullet++;
    }

    /// <summary>
    /// Empties each row whose 30 cells are filled: the blocks that pieces brought are destroyed and
    /// DTP tiles dissolve. Nothing moves down; the fixed tiles take their cells back themselves.
    /// </summary>
    public static void deleteFullRows()
    {
        for (int y = 0; y < 30; y++)
        {
            if (!isRowFull(y)) continue;
            for (int x = 0; x < 30; x++)
            {
                Transform cell = grid[x, y];
                grid[x, y] = null;
                if (cell.parent != null && cell.parent.GetComponent<Group>() != null)
                {
                    Object.Destroy(cell.gameObject);
                }
                else if (cell.GetComponent<DTP_Tile>() != null)
                {
                    cell.GetComponent<DTP_Tile>().Dissolved();
                }
            }
        }
    }

    static bool isRowFull(int y)
    {
        for (int x = 0; x < 30; x++)
        {
            if (grid[x, y] == null) return false;
        }
        return true;
    }
}
