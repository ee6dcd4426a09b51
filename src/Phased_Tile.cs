using UnityEngine;

/// <summary>
/// Registers itself in GridManager.grid at its rounded position. The position must round to a valid
/// index inside the grid.
/// </summary>
public class Phased_Tile : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

       
        Vector2 pos = GridManager.V2round(transform.position);
        GridManager.grid[(int)pos.x, (int)pos.y] = transform;



    }

    // Update is called once per frame
    void Update()
    {
        // Writes itself back into its cell whenever that cell has been cleared, so it keeps
        // occupying the cell.
        Vector2 pos = GridManager.V2round(transform.position);
        if (GridManager.grid[(int)pos.x, (int)pos.y] == null)
        {
            GridManager.grid[(int)pos.x, (int)pos.y] = transform;
        }
        
    }

}
