using UnityEngine;

/// <summary>
/// A falling piece. It does nothing until Spawner activates it at the spawner; then it moves,
/// turns and falls one cell at a time, keeping its blocks in GridManager.grid, until it lands.
/// </summary>
public class Group : MonoBehaviour
{
    private bool active;
    private float lastFall;

    public void Activate()
    {
        if (!isValidGridPos())
        {
            GridManager.loseGame();
            GridManager.GameOver();
            return;
        }
        active = true;
        lastFall = Time.time;
        updateGrid();
    }

    void Update()
    {
        if (!active || GridManager.gameover || Time.timeScale == 0) return;

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            move(new Vector3(-1, 0, 0));
        }
        else if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            move(new Vector3(1, 0, 0));
        }
        else if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            turn(1);
            if (isValidGridPos()) updateGrid();
            else turn(-1);
        }

        if (Time.time - lastFall >= GridManager.fallTime)
        {
            lastFall = Time.time;
            if (!move(new Vector3(0, -1, 0)))
            {
                // Landed: it stays where it is and the next piece comes.
                active = false;
                GridManager.deleteFullRows();
                FindObjectOfType<Spawner>().spawnNext();
            }
        }
    }

    bool move(Vector3 step)
    {
        transform.position += step;
        if (isValidGridPos())
        {
            updateGrid();
            return true;
        }
        transform.position -= step;
        return false;
    }

    // Turns the blocks 90 degrees about the group's position, counterclockwise for 1.
    void turn(int dir)
    {
        foreach (Transform child in transform)
        {
            Vector3 d = child.position - transform.position;
            child.position = transform.position + new Vector3(-d.y * dir, d.x * dir, 0);
        }
    }

    bool isValidGridPos()
    {
        foreach (Transform child in transform)
        {
            Vector2 v = GridManager.V2round(child.position);
            if (v.x < 0 || v.x >= 30 || v.y < 0 || v.y >= 30) return false;
            Transform cell = GridManager.grid[(int)v.x, (int)v.y];
            if (cell != null && cell.parent != transform) return false;
        }
        return true;
    }

    void updateGrid()
    {
        for (int x = 0; x < 30; x++)
        {
            for (int y = 0; y < 30; y++)
            {
                if (GridManager.grid[x, y] != null && GridManager.grid[x, y].parent == transform)
                {
                    GridManager.grid[x, y] = null;
                }
            }
        }
        foreach (Transform child in transform)
        {
            Vector2 v = GridManager.V2round(child.position);
            GridManager.grid[(int)v.x, (int)v.y] = child;
        }
    }
}
