/*
 * Makes a prebuilt tile claim its cell in GridManager.grid. It writes its own transform into the
 * cell at start and writes it again on any frame the cell is found empty. Like the other breakable
 * tiles, it clears the cell and destroys itself when a Bullet hits it by collision or trigger.
 */
using UnityEngine;

public class Prebuilt_Tile : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The cell comes from GridManager.V2round of the world position, cast to int. The tile
        // must therefore sit inside the grid's bounds, or the array write throws.
        Vector2 pos = GridManager.V2round(transform.position);
        GridManager.grid[(int)pos.x, (int)pos.y] = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Puts this tile back into its cell whenever another script has set that cell to null
        // while the tile still exists.
        Vector2 pos = GridManager.V2round(transform.position);
        if (GridManager.grid[(int)pos.x,(int)pos.y] == null)
        {
            GridManager.grid[(int)pos.x, (int)pos.y] = transform;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Bullet")
        {
            Vector2 pos = GridManager.Locate(transform);
            GridManager.grid[(int)pos.x, (int)pos.y] = null;
            Destroy(this.gameObject);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // The trigger path does the same as the collision path, so a trigger-collider bullet also
        // breaks the tile.
        if(other.gameObject.tag == "Bullet")
        {
            Vector2 pos = GridManager.Locate(transform);
            GridManager.grid[(int)pos.x, (int)pos.y] = null;
            Destroy(this.gameObject);
        }
    }


    


}
