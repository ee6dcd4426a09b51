/*
 * Fills a 30 by 30 grid next to this object with unplayable tiles at start, each parented to this
 * object. An open shaft and a side gap are left empty, as in the first tutorial map.
 */
using UnityEngine;

public class Unplayable_Fanfare : MonoBehaviour
{
    public GameObject unplayTile;
    // Start is called before the first frame update
    void Start()
    {
        for (int i=0;i<30;i++)
        {
            for (int j=0;j<30;j++)
            {
                // Left empty: columns 10-19 from row 10 up, and rows 25-26 across columns 20-24.
                if ((i<20 &&i>9 && j>9)||(i>=20 && j == 25 && i<25) || (i >= 20 && j == 26 && i < 25))
                {
                    continue;
                }
                GameObject tile = Instantiate(unplayTile, transform.position+new Vector3(i,j,0), Quaternion.identity);
                tile.transform.SetParent(transform); 

                if(i==9)
                {
                }

                if (i == 20)
                {
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
