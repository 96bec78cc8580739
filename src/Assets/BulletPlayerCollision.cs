/*
 * Handles the player's bullets hitting things. They pass through the player and other bullets.
 * Anything else destroys the bullet and, unless it is a wall, the thing it hit.
 */
using UnityEngine;

public class BulletPlayerCollision : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player" || collision.gameObject.tag == "Bullet")
        {
            // From now on, physics skips contacts between these two colliders.
            Physics2D.IgnoreCollision(collision.transform.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        else 
        {  
           
            Destroy(this.gameObject);
            if (collision.gameObject.tag != "Wall")
            {
                Destroy(collision.gameObject);
            }
        }
    }
}
