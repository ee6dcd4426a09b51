/*
 * Handles a supply tile that can be collected or shot. If the Player collides with it,
 * GridManager.Pickup is called. If a Bullet collides with it, GridManager.Reload is called. In
 * both cases the tile then clears its grid cell and destroys itself.
 */
using UnityEngine;

public class Supply_Tile : MonoBehaviour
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
        if (collision.gameObject.tag == "Player")
        {
            GridManager.Pickup();
            Vector2 pos = GridManager.Locate(transform);
            GridManager.grid[(int)pos.x, (int)pos.y] = null;
            Destroy(this.gameObject);
        }

        // This check is separate from the Player check, but one object has only one tag, so at
        // most one branch runs per contact.
        if (collision.gameObject.tag == "Bullet")
        {
            GridManager.Reload();
            Vector2 pos = GridManager.Locate(transform);
            GridManager.grid[(int)pos.x, (int)pos.y] = null;
            Destroy(this.gameObject);
        }



    }

    void OnTriggerEnter(Collider other)
    {
        

        // A trigger-style bullet hit only removes the tile; GridManager.Reload is not called here.
        if (other.gameObject.tag == "Bullet")
        {
            Vector2 pos = GridManager.Locate(transform);
            GridManager.grid[(int)pos.x, (int)pos.y] = null;
            Destroy(this.gameObject);

        }
    }
}
