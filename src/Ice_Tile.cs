/*
 * Enters itself into GridManager.grid when its rounded position lies inside the 30 by 30 grid; it
 * has no player effect, and a bullet collision clears its grid cell and destroys it.
 */
using UnityEngine;

public class Ice_Tile : MonoBehaviour
{
    void Start()
    {
        Vector2 pos = GridManager.V2round(transform.position);
        // Tiles outside 0 to 29 on either axis are never written into the grid.
        if(pos.x < 30 && pos.x >= 0 && pos.y < 30 && pos.y >= 0) { 
            GridManager.grid[(int)pos.x, (int)pos.y] = transform;
        }
    }

    
    void Update()
    {
        
    }
    private void OnCollisionEnter(Collision collision) 
    {
        if(collision.gameObject.tag == "Bullet")
        {
            Vector2 pos = GridManager.Locate(transform);
            // The cell is emptied before Destroy so the grid holds no destroyed tile.
            GridManager.grid[(int)pos.x, (int)pos.y] = null;
            Destroy(this.gameObject);
        }
    }
    private void OnTriggerEnter(Collider other) {
        if(other.gameObject.tag == "Bullet")
        {
        }
    }
}
