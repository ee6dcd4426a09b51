/*
 * Fills a 30 by 30 grid of cells next to this object with unplayable tiles at start, except for an
 * open shaft and a side passage.
 */
using UnityEngine;

public class Map_Gen_T4 : MonoBehaviour
{
    public GameObject unplayTile;
    public GameObject prebuilt;
    public GameObject phased;
    public GameObject DTP;

    // Start is called before the first frame update
    void Start()
    {
        for (int i=0;i<30;i++)
        {
            for (int j=0;j<30;j++)
            {
                // Left open: columns 10-19 from row 10 up, plus rows 10-11 in columns 20-24, which
                // join the shaft from the right.
                if ((i<20 &&i>9 && j>9)||(i>=20 && j == 11 && i<25) || (i >= 20 && j == 10 && i < 25))
                {
                    continue;
                }
                GameObject tile = Instantiate(unplayTile, transform.position+new Vector3(i,j,0), Quaternion.identity);
                tile.transform.SetParent(transform); 
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
