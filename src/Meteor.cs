using UnityEngine;

/// <summary>
/// A falling hazard that ends the game when it touches an object tagged Player.
/// </summary>
public class Meteor : MonoBehaviour
{
    private Rigidbody rigid;
    // Start is called before the first frame update
    void Start()
    {
        rigid = GetComponent<Rigidbody>();
        // Constant downward speed of 3 units per second, set once at start.
        rigid.velocity = new Vector3(0, -3, 0);

    }

    // Update is called once per frame
    void Update()
    {


     
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Debug.Log("Meteor hit");
            // loseGame is called before GameOver.
            GridManager.loseGame();
            GridManager.GameOver();
            Destroy(this.gameObject);
        }
        else if (other.gameObject.tag == "Unplayable")
        {

        }
        else
        {
            // Any other collider destroys the meteor without a loss.
            Destroy(this.gameObject);
        }

    }
}
