/*
 * Spawns a copy of the bullet prefab here after start seconds, then again every interval seconds.
 */
using UnityEngine;

public class SpawnBullet : MonoBehaviour
{
    public GameObject bullet;
    public float interval = 1;
    public float start = 1;
    void Start()
    {
        // The method is looked up by its name string.
        InvokeRepeating("Bullet", start, interval);
    }
    public void Bullet()
    {
        Instantiate(bullet, transform.position, Quaternion.identity);
    }
}
