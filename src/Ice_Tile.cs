using UnityEngine;

public class Ice_Tile : MonoBehaviour
{
    void Start()
    {
        Vector2 air = GridManager.V2round(transform.position);
        if(air.x < 30 && air.x >= 0 && air.y < 30 && air.y >= 0) { 
            GridManager.grid[(int)air.x, (int)air.y] = transform;
        }
    }

    
    void Update()
    {
        
    }
    private void OnCollisionEnter(Collision collision) 
    {
        // Only a solid collision with a bullet removes ice; the player is not affected here.
        if(collision.gameObject.tag == "Bullet")
        {
            Vector2 air = GridManager.Locate(transform);
            GridManager.grid[(int)air.x, (int)air.y] = null;
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// Trigger contact with a bullet leaves the ice in place.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if(other.gameObject.tag == "Bullet")
        {
        }
    }
}
