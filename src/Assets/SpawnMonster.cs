/*
 * Spawns monsters on a timer. Once five have spawned and none tagged Monster remain, it shows the
 * win panels and freezes time. SpawnMonsters increments enemies, and Update checks that count
 * against the live monsters every frame.
 */
using UnityEngine;

public class SpawnMonster : MonoBehaviour
{
    public GameObject monster1;
    public GameObject monster2;
    public float start = 1;
    public float Interval = 1;
    public GameObject[] enemy;
    public GameObject win;
    public GameObject Restart;
    public GameObject Quit;
    /// <summary>
    /// Counts monsters created, not monsters alive.
    /// </summary>
    private float enemies;
   
    void Start()
    {
        Time.timeScale = 1;
        enemies = 0;
        InvokeRepeating("SpawnMonsters", start, Interval);
    }    
    void Update()
    {
        enemy = GameObject.FindGameObjectsWithTag("Monster");
        // After the fifth spawn, repeated CancelInvoke calls have no further effect.
        if (enemies >= 5)
        {
            CancelInvoke("SpawnMonsters");
            // The timeScale check stops the win screen from showing again, or after a game over
            // has already frozen time.
            if (enemy.Length == 0 && Time.timeScale > 0)
            {
                win.SetActive(true);
                Restart.SetActive(true);
                Quit.SetActive(true);
                Time.timeScale = 0;
            }
        }
        
    }
    void SpawnMonsters()
    {
        float rnd = Random.value;
        // Each tick spawns monster1 for values below 0.2, monster2 below 0.4, and nothing
        // otherwise. For example, 0.35 spawns monster2.
        if ( rnd < 0.2)
        {
            Instantiate(monster1, transform.position, Quaternion.identity);
            enemies++;
        }
        else if (rnd < 0.4)
        {
            Instantiate(monster2, transform.position, Quaternion.identity);
            enemies++;
        }
    }
}
