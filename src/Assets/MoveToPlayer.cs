/*
 * Sends the object in a straight line toward where the player stood at Start, with no steering
 * afterwards.
 */
using UnityEngine;

public class MoveToPlayer : MonoBehaviour
{
    public float speed = 4f;
    private void Start()
    {
        GameObject player = GameObject.FindWithTag("Player");
        if (player != null)
        {
            // The direction is normalized so that speed alone sets the pace, for example 4 units
            // per second.
            Vector2 direction = (player.transform.position - transform.position).normalized;
            GetComponent<Rigidbody2D>().velocity = direction * speed;
        }
    }
}
