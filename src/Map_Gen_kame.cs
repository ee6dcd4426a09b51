/*
 * Builds the "kame" stage layout at start by testing every cell of a 30 by 30 grid against an
 * ordered if/else chain. Each cell goes to the first branch it matches, and the tile is parented
 * to this object. Columns 0 and 24-29 are full walls. A phased strip, a DTP ledge and a prebuilt
 * ledge sit among several unplayable blocks. Cells that match no branch stay empty.
 */
using UnityEngine;

public class Map_Gen_kame : MonoBehaviour
{
    public GameObject unplayTile;
    public GameObject phased;
    public GameObject DTP;
    public GameObject Prebuilt;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0;i<30;i++)
        {
            for(int j = 0;j<30;j++)
            {
                // Full-height walls: columns 24-29 and column 0.
                if (i >= 24)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i == 0)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                else if (i<=23 && i>=21 && j>=3 && j <=7)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                else if (j <= 2 && i>=17 && i <=23)
                {
                    GameObject tile = Instantiate(phased, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                else if (i>=17 && i <=20 && j == 7)
                {
                    GameObject tile = Instantiate(DTP, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i == 1 && j <= 5)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                else if (i >= 11 && i <= 16 && j <=5)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i >= 13 && i <= 16 && j<=9 && j >=6)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i >= 4 && i <= 18 && j <= 17 && j >= 15)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i >= 19 && i <= 23 && j == 17)
                {
                    GameObject tile = Instantiate(Prebuilt, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }
                else if (i <= 11 && j >= 23 && j <=27)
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
