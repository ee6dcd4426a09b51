using UnityEngine;

/// <summary>
/// A single solid tile that registers itself in the grid and keeps its cell filled.
/// </summary>
public class Unplayable_Solo : MonoBehaviour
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
        // Writes itself back into its cell whenever the cell is null, so it cannot be left empty.
        Vector2 pos = GridManager.V2round(transform.position);
        if (GridManager.grid[(int)pos.x, (int)pos.y] == null)
        {
            GridManager.grid[(int)pos.x, (int)pos.y] = transform;
        }
        
    }

    void OnCollisionStay(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
        }
    }

}
