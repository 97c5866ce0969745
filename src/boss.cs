/*
 * Steers an enemy toward the player and hurts the player on contact; once its own Hurt runs, it
 * tumbles and destroys itself.
 */
using UnityEngine;

public class boss : MonoBehaviour
{

    public Transform player;

    public float speed = 10f;
    public float rootSpeed = 10f;
    private bool dead = false;
    public float deadSpeed = 10f;

    // Start is called before the first frame update
    void Start()
    {
        // Needs GameManager.Awake to have set gm before this Start runs.
        player = GameManager.gm.player;
    }

    // Update is called once per frame
    void Update()
    {
        if (!dead&& player!=null)
        {
            Vector3 targetDir = player.position - transform.position;
            float step = rootSpeed * Time.deltaTime;
            // Turns at most rootSpeed radians per second, so the enemy arcs toward the player
            // instead of snapping to face it.
            Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0.0f);

            transform.rotation = Quaternion.LookRotation(newDir);

            transform.position += transform.forward * Time.deltaTime * speed;

        }
        else if(player!=null) {
            // A dead enemy spins only while the player still exists, until its destruction 0.2 s
            // after Hurt.
            transform.Rotate(deadSpeed/2,0,0);
        }
    }

    void OnTriggerEnter(Collider coll)
    {
        if (coll.tag.Equals("Player") && !dead)
        {
            coll.GetComponent<RemeControl>().Hurt();
        }
    }
    public void Hurt() {
        dead = true;
        Destroy(gameObject,0.2f);
    }
}
