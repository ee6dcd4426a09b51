/*
 * Places unplayable tiles at start to form a floor and a right-hand column, parenting each to this
 * object.
 */
using UnityEngine;

public class Map_Gen_Tutorial0 : MonoBehaviour
{
    public GameObject unplayTile;
    // Start is called before the first frame update
    void Start()
    {
        for (int i=0;i<30;i++)
        {
            for(int j=0;j<30;j++)
            {
                // Rows 0-8 form a solid floor across all 30 columns. Rows 9 and 10 are left open
                // over the whole width.
                if (j<=8)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (j>=11 && i >=27)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
