/*
 * Puts this tile's transform into GridManager.grid at its rounded position on Start and puts it
 * back whenever that cell is found empty; Dissolved turns the tile into a disabled trigger with a
 * fully transparent material colour.
 */
using UnityEngine;

public class DTP_Tile : MonoBehaviour
{
    void Start()
    {
        Vector2 pos = GridManager.V2round(transform.position);
        // No range check is made, so the tile must sit inside the grid's bounds.
        GridManager.grid[(int)pos.x, (int)pos.y] = transform;
    }

    void Update()
    {
        Vector2 pos = GridManager.V2round(transform.position);
        // Only an empty cell is refilled, so a transform already stored there is left in place.
        if(GridManager.grid[(int)pos.x, (int)pos.y]==null)
        {
            GridManager.grid[(int)pos.x, (int)pos.y] = transform;
        }
    }

    public void Dissolved()
    {
        GetComponent<Collider>().isTrigger = true;
        GetComponent<Collider>().enabled = false;
        GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0);
    }

}
