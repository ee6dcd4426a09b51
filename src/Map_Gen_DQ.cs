/*
 * Builds a 30 by 30 layout on Start, placing one prefab per cell at this object's position plus
 * (x, y) and parenting each tile to this object. The first matching branch of the if-else chain
 * picks the prefab, so each later condition only sees cells that no earlier branch claimed. Cells
 * matching no branch stay empty, including row 29 from x 21 on and most of the left area between x
 * 1 and 19.
 */
using UnityEngine;

public class Map_Gen_DQ : MonoBehaviour
{
    public GameObject unplayTile;
    public GameObject phased;
    public GameObject DTP;

    void Start()
    {
        for (int x = 0; x < 30; x++)
        {
            for (int y = 0; y < 30; y++)
            {
                if (x <= 20 && y == 29)
                {
                    // The top row from x 0 to 20 is unplayable.
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if (x >= 21 && y >= 12 && y != 29)
                {
                    // Phased block for x 21 to 29, rows 12 to 28.
                    GameObject tile = Instantiate(phased, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if (y <= 11 && y >= 9 && x >=21 && x <= 25)
                {
                    // Rows 9 to 11 at x 21 to 25 are phased as well, while x 26 to 29 on those
                    // rows falls to the unplayable edge branch below.
                    GameObject tile = Instantiate(phased, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if (x == 0)
                {
                    // The left edge column, rows 0 to 28, since row 29 was already claimed.
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                    
                else if (y <= 2 && x <= 20)
                {
                    // The bottom three rows from x 1 to 20 are unplayable.
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if (x >= 26 && y <= 11 && y >= 3)
                {
                    // The right edge block, x 26 to 29, rows 3 to 11.
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if (x == 20)
                {
                    // Column 20 from row 3 to 28 forms an unplayable wall between the two halves.
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                    
                else if (x >= 21 && y <= 2)
                {
                    // The bottom three rows right of the wall, x 21 to 29, are phased.
                    GameObject tile = Instantiate(phased, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
 
                else if (y <= 8 && y >=3 && x >= 21 && x <= 25)
                {
                    // DTP block at x 21 to 25, rows 3 to 8: (23, 5) lands here because every
                    // earlier condition fails for it.
                    GameObject tile = Instantiate(DTP, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                
                else if (y <= 13 && x >= 6 && x <= 7)
                {
                    // Pillars at x 6 and 7, rows 3 to 13, since rows 0 to 2 were claimed earlier.
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if (y <= 13)
                {
                    // A second pair of pillars at x 13 and 14 covers the same rows; other cells up
                    // to row 13 stay empty.
                    if (x == 13 || x == 14)
                    {
                        GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                        tile.transform.SetParent(transform);
                    }
                }

            }
        }
    }

    void Update()
    {
        
    }
}
