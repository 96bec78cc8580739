/*
 * The wall destroys anything except the player that touches it. A monster reaching it ends the
 * game with the panels shown and time frozen.
 */
using UnityEngine;

public class WallCollision : MonoBehaviour
{
    public GameObject Gameover;
    public GameObject Restart;
    public GameObject Quit;
    private void Start()
    {
        // Undoes any freeze left from a previous round.
        Time.timeScale = 1;
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag != "Player")
        {
            Destroy(collision.gameObject);
        }
        // The tag can still be read here because Destroy takes effect at the end of the frame.
        if (collision.gameObject.tag == "Monster")
        {
            Gameover.SetActive(true);
            Restart.SetActive(true);
            Quit.SetActive(true);
            Time.timeScale = 0;
        }
    }
}
