/*
 * Quits the application when the button handler is called. Start and Update are empty.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour
{

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void OnQuitGame()
    {
        Application.Quit();
    }
}
