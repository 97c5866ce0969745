/*
 * Calls Hurt on the boss component of any Enemy-tagged collider it enters.
 */
using UnityEngine;

public class ball : MonoBehaviour
{
    void OnTriggerEnter(Collider coll) {
        if(coll.tag.Equals("Enemy")) {
            coll.GetComponent<boss>().Hurt();
        }
    }
}
