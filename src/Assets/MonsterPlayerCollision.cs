/*
 * When a monster touches the player, both are destroyed. Destroying this object fires OnDisable,
 * which shows the game-over panels and freezes time.
 */
using UnityEngine;

public class MonsterPlayerCollision : MonoBehaviour
{
    public GameObject Gameover;
    public GameObject Restart;
    public GameObject Quit;
    
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Monster")
        {
            Destroy(this.gameObject);
            Destroy(collision.gameObject);
        }
    }

    /// <summary>
    /// This also runs whenever this component is disabled for any other reason.
    /// </summary>
    private void OnDisable()
    {
        Gameover.SetActive(true);
        Restart.SetActive(true);
        Quit.SetActive(true);
        Time.timeScale = 0;
    }
}
