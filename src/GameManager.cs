/*
 * Spawns enemy prefabs around the player on a timer; Awake stores the instance statically so
 * spawned enemies can read the player from it.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager gm;
    public Transform player;
    public GameObject enemy1;
    public GameObject enemy2;
    private void Awake() {
        gm = this;
    }
    public float rateTime = 1500f;
    /// <summary>
    /// Starts above rateTime, so the first Update already spawns a wave.
    /// </summary>
    private float myTime = 1999f;
    void Update() {
        myTime += Time.deltaTime;
        if(myTime>rateTime) {
            // Both prefabs share one offset, up to 60 units away on the XZ plane.
            Vector2 ran = Random.insideUnitCircle*60;
            if(enemy1!= null) {
                Instantiate(enemy1,player.position+new Vector3(ran.x,0,ran.y),Quaternion.identity);
            }
            if(enemy2!= null) {
                Instantiate(enemy2,player.position+new Vector3(ran.x,0,ran.y),Quaternion.identity);
            }
            myTime = 0;
        }
    }
    public void Over() {
        
    }
}
