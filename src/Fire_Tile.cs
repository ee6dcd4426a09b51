using UnityEngine;

public class Fire_Tile : MonoBehaviour
{
    void Start()
    {
        Vector2 air = GridManager.V2round(transform.position);
        // Only positions inside the 30 by 30 grid are registered; tiles outside still exist but
        // are not tracked.
        if(air.x < 30 && air.x >= 0 && air.y < 30 && air.y >= 0) { 
            GridManager.grid[(int)air.x, (int)air.y] = transform;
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
            // Player contact ends the run as a loss.
            GridManager.loseGame();
            GridManager.GameOver();
        }
        if(collision.gameObject.tag == "Bullet")
        {
            // Empties the grid cell before destroying, so the grid holds no reference to a
            // destroyed tile.
            Vector2 air = GridManager.Locate(transform);
            GridManager.grid[(int)air.x, (int)air.y] = null;
            Destroy(this.gameObject);
        }
    }
    private void OnTriggerEnter(Collider other) 
    {
        // Covers bullets arriving through a trigger collider as well as solid collisions.
        if(other.gameObject.tag == "Bullet")
        {
            Vector2 air = GridManager.Locate(transform);
            GridManager.grid[(int)air.x, (int)air.y] = null;
            Destroy(this.gameObject);
        }
    }
}
