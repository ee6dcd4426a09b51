/*
 * Builds a 30 by 30 layout on Start by instantiating one prefab per cell at this object's position
 * plus (x, y) and parenting each tile to this object. The if-else chain is checked top to bottom,
 * so the first matching branch picks the prefab, and cells matching no branch stay empty.
 */
using UnityEngine;

public class Map_Gen_CYM : MonoBehaviour
{
    public GameObject unplayTile;
    public GameObject prebuilt;
    public GameObject phased;
    public GameObject DTP;
    
    void Start()
    {
        for (int x = 0; x < 30; x++)
        {
            for (int y = 0; y < 30; y++)
            {
                // The two rightmost columns are unplayable from row 2 up and phased at rows 0 and
                // 1.
                if (x >= 28 && y > 1)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if (x >= 28 && y <= 1)
                {
                    GameObject tile = Instantiate(phased, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if (y < 17 && x >= 12 && x <=15)
                {
                    // Columns 12 to 15 are unplayable below row 17.
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                else if (y >= 17 && y < 29 && x >= 12 && x <=15)
                {
                    // The same columns are phased from row 17 to 28; their row 29 falls to the
                    // last branch.
                    GameObject tile = Instantiate(phased, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if ((y == 4 || y == 9 || y == 14) && x < 28 && x > 15)
                {
                    // Between columns 16 and 27, rows 4, 9 and 14 get DTP tiles: (20, 9) is DTP
                    // while (20, 10) falls to the phased branch below.
                    GameObject tile = Instantiate(DTP, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if (y < 29 && y != 4 && y != 9 && y != 14 && x < 28 && x > 15)
                {
                    // All other rows up to 28 in columns 16 to 27 are phased.
                    GameObject tile = Instantiate(phased, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }

                else if (y == 29 && x < 28 && x > 11)
                {
                    // Row 29 is unplayable across columns 12 to 27, while columns 0 to 11 match no
                    // branch and are left empty.
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(x, y, 0), Quaternion.identity);
                    tile.transform.SetParent(transform); 
                }


            }
        }
    }

    void Update()
    {
        
    }
}
