/*
 * Removes a sand tile when a Bullet-tagged object hits it, through either a physics collision or a
 * trigger. In each case it clears the matching GridManager.grid cell first and then destroys
 * itself.
 */
using UnityEngine;

public class Sand_Tile : MonoBehaviour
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
            // GridManager.Locate gives the cell, cast to int for the index.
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
