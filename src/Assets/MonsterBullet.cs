/*
 * Handles the monsters' bullets hitting things. They pass through monsters and other monster
 * bullets. Anything else destroys the bullet and, unless it is a wall, the thing it hit.
 */
using UnityEngine;

public class MonsterBullet : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Monster" || collision.gameObject.tag == "MBullet")
        {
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
