/*
 * Builds the lava map once at start on a 30 by 30 grid of (i, j) offsets from this object,
 * parenting every placed tile to it. The branches are tested in order and the first match wins.
 * The left five columns form a mostly solid wall with a phased band. Prebuilt tiles form an L
 * shape, and stepped unplayable blocks run along the bottom. A row of fire tiles sits on the top
 * surface of each step and of the floor between the steps.
 */
using UnityEngine;

public class Map_Gen_Lava : MonoBehaviour
{
    public GameObject unplayTile;
    public GameObject phased;
    public GameObject fireTile;
    public GameObject Prebuilt;
    // Start is called before the first frame update
    void Start()
    {
        for (int i=0;i<30;i++)
        {
            for (int j=0;j<30;j++)
            {
                // Columns 0-4 form the solid left wall. Inside it, rows 14-15 are phased and the
                // rest is unplayable.
                if (i<=4)
                {
                    // Leaves three single holes in column 2, at rows 0, 4 and 8.
                    if(i==2 && (j == 0 || j == 4 || j == 8))
                    {
                        continue;
                    }
                    if (j == 14 || j == 15)
                    {
                        GameObject tile = Instantiate(phased, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                        tile.transform.SetParent(transform);
                    }
                    else
                    {

                        GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                        tile.transform.SetParent(transform);
                    }
                }else if (j == 16 && (i>=5 && i <= 9))
                {
                    GameObject tile = Instantiate(Prebuilt, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i==9 && (j >= 12 && j <= 16 ))
                {
                    GameObject tile = Instantiate(Prebuilt, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i>=14 && i<=17 && j<=3)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i >=18 && i<=21 && j<=7)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i >= 26 && j <= 5)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i>=5 && i <= 13 && j ==0)
                {
                    GameObject tile = Instantiate(fireTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                else if (i >= 14 && i <= 17 && j == 4)
                {
                    GameObject tile = Instantiate(fireTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                else if (i >= 18 && i <= 21 && j == 8)
                {
                    GameObject tile = Instantiate(fireTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                else if (i >= 22 && i <= 25 && j == 0)
                {
                    GameObject tile = Instantiate(fireTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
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
