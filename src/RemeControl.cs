/*
 * Moves the player with WASD or arrow keys and turns its child named reme toward the movement;
 * after Hurt, movement stops, the object tumbles and is destroyed a second later.
 */
using UnityEngine;

public class RemeControl : MonoBehaviour
{
    
    private float movex = -0.00001f;
    private float movez = 0;
    public float speed = 9f;

    public float rotspeed = 10f;
    private bool dead = false;

    void Start()
    {

    }
    void Update()
    {
        if (!dead)
        {


            if (Input.GetKey(KeyCode.D) | Input.GetKey(KeyCode.RightArrow))
            {
                movez -= speed * Time.deltaTime;
            }

            if (Input.GetKey(KeyCode.A) | Input.GetKey(KeyCode.LeftArrow))
            {
                movez += speed * Time.deltaTime;
            }

            if (Input.GetKey(KeyCode.W) | Input.GetKey(KeyCode.UpArrow))
            {
                movex += speed * Time.deltaTime;
            }

            if (Input.GetKey(KeyCode.S) | Input.GetKey(KeyCode.DownArrow))
            {
                movex -= speed * Time.deltaTime;
            }

            Quaternion q = Quaternion.LookRotation(new Vector3(movex, 0, movez), Vector3.up);

            transform.Find("reme").rotation = Quaternion.Lerp(transform.Find("reme").rotation, q, Time.deltaTime * rotspeed);
            // Translate works in local space, and each key's step already includes deltaTime; for
            // example, speed 9 at 0.02 s moves 0.18 units.
            transform.Translate(new Vector3(movex, 0, movez));
            movez = 0;
            // The tiny negative x keeps the look vector non-zero when no key is held, so the idle
            // model turns toward negative x.
            movex = -0.00001f;


        }else {
            transform.Rotate(2,0,0);
        }
    }
    public void Hurt() {
        dead = true;
        Destroy(gameObject,1);
    }
}
