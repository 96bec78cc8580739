/*
 * Overwrites the velocity with dir on every physics step, so collisions cannot change the course.
 */
using UnityEngine;

public class MovingBulletsEnemies : MonoBehaviour
{
    Rigidbody2D body;
    public Vector2 dir;

    void Start()
    {
        body = GetComponent<Rigidbody2D>();
    }

    private void FixedUpdate()
    {
        body.velocity = dir;
    }
}
