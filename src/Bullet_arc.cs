/*
 * Each frame sets the attached Image's sprite to positive once GridManager.bullet reaches
 * fillWhen, otherwise to negative.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bullet_arc : MonoBehaviour
{
    public Sprite negative, positive;
    public int fillWhen;
    void Start()
    {
        
    }

    
    void Update()
    {
        // The test is inclusive: with fillWhen 3, a value of 3 already shows positive.
        if(GridManager.bullet >= fillWhen)
        {
            GetComponent<Image>().overrideSprite = positive;
        }
        else
        {
            GetComponent<Image>().overrideSprite = negative;
        }
    }
}
