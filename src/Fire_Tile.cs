/*
 * Enters itself into GridManager.grid when its rounded position lies inside the 30 by 30 grid,
 * ends the game as a loss when the player touches it, and removes itself from the grid and the
 * scene when a bullet reaches it by collision or trigger.
 */
using UnityEngine;

public class Fire_Tile : MonoBehaviour
{
    void Start()
    {
        Vector2 pos = GridManager.V2round(transform.position);
        // Positions outside 0 to 29 on either axis stay unregistered, keeping the indices in
        // range.
        if(pos.x < 30 && pos.x >= 0 && pos.y < 30 && pos.y >= 0) { 
            GridManager.grid[(int)pos.x, (int)pos.y] = transform;
        }
    }

    
    void Update()
    {
        
    }
    private void OnCollisionEnter(Collision collision) 
    {
        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("Fire tile touched");
            GridManager.loseGame();
            GridManager.GameOver();
        }
        if(collision.gameObject.tag == "Bullet")
        {
            Vector2 pos = GridManager.Locate(transform);
            // The cell is cleared first so the grid keeps no reference to a tile that Destroy
            // removes at the end of the frame.
            GridManager.grid[(int)pos.x, (int)pos.y] = null;
            Destroy(this.gameObject);
        }
    }
    private void OnTriggerEnter(Collider other) 
    {
        if(other.gameObject.tag == "Bullet")
        {
            Vector2 pos = GridManager.Locate(transform);
            GridManager.grid[(int)pos.x, (int)pos.y] = null;
            Destroy(this.gameObject);
        }
    }
}
