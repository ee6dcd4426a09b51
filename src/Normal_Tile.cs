/*
 * Lets a tile be shot away: when a Bullet-tagged object touches it, the tile clears its cell in
 * GridManager.grid and destroys itself. Both a solid collision and a trigger contact are handled,
 * so bullets with either kind of collider work.
 */
using UnityEngine;

public class Normal_Tile : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "Bullet")
        {
            // The cell is cleared before Destroy so that the grid stops pointing at this tile.
            Vector2 pos = GridManager.Locate(transform);
            GridManager.grid[(int)pos.x, (int)pos.y] = null;
            Destroy(this.gameObject);
        }
        
        
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Bullet")
        {
            Vector2 pos = GridManager.Locate(transform);
            GridManager.grid[(int)pos.x, (int)pos.y] = null;
            Destroy(this.gameObject);
            
        }
    }


    


}
