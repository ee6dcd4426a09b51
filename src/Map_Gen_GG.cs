/*
 * Lays out a fixed 30 by 30 tile map when the scene starts, placing one prefab copy per chosen
 * cell at transform.position plus (i, j) and parenting it to this object. i is the column (x) and
 * j is the row (y). The if/else chain is tested in order and the first match wins; cells that
 * match nothing stay empty. Several rules end with continue so that later checks are skipped once
 * a tile is placed.
 */
using UnityEngine;

public class Map_Gen_GG : MonoBehaviour
{
    public GameObject unplayTile;
    public GameObject phased;
    public GameObject DTP;
    public GameObject Prebuilt;
    // Start is called before the first frame update
    void Start()
    {
        for (int i=0;i<30;i++)
        {
            for (int j=0;j<30;j++)
            {
                //outter 
                if(i<=2 || i>=27)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i,j,0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }else if (i>=10 && i<=19 && j == 29)
                {
                    GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                    tile.transform.SetParent(transform);
                }//inner
                else
                {
                    
                    // Columns 14 and 15, rows 0-4, get phased tiles. This is the gap between the
                    // two unplayable blocks placed further down (columns 11-13 and 16-18).
                    if ((j <= 4)&&(i==15||i==14))
                    {
                        //phased tiles
                    
                        GameObject tile = Instantiate(phased, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                        tile.transform.SetParent(transform);
                        continue;
                    }
                    
                    // Columns 10 and 19 get a prebuilt wall from row 0 up to row 13. Above row 13
                    // these columns fall through to the checks below.
                    if ((i == 10 || i == 19))
                    {
                        
                        if (j <= 13)
                        {
                            GameObject tile = Instantiate(Prebuilt, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                            tile.transform.SetParent(transform);
                            continue;
                        }
                    }

                    // Rows 13 and 10 across columns 11-18 get DTP tiles, spanning the space
                    // between the two prebuilt walls. For example, cell (12, 3) misses these rows
                    // and lands in the next branch as unplayable.
                    if (j == 13 && (i >= 11 && i<=18))
                    {
                        GameObject tile = Instantiate(DTP, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                        tile.transform.SetParent(transform);
                    }else if (j == 10 && (i >= 11 && i <= 18))
                    {
                        GameObject tile = Instantiate(DTP, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                        tile.transform.SetParent(transform);
                    }
                    else if (i>=11 && i <=13 &&j<=4)
                    {
                        GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                        tile.transform.SetParent(transform);
                    }
                    else if (i >= 16 && i <= 18 && j <= 4)
                    {
                        GameObject tile = Instantiate(unplayTile, transform.position + new Vector3(i, j, 0), Quaternion.identity);
                        tile.transform.SetParent(transform);
                    }
                }



                

               
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
