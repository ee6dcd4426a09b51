/*
 * Launches the bullet straight up along world y at 10 units per second and destroys it on its
 * first collision or trigger contact with anything.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    private Rigidbody rigid;
    void Start()
    {
        rigid = GetComponent<Rigidbody>();
        rigid.velocity = new Vector3(0,10,0);
    }

    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision) 
    {
        Destroy(this.gameObject);
    }

    private void OnTriggerEnter(Collider other) {
        Destroy(this.gameObject);
    }
}
