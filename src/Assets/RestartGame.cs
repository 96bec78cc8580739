/*
 * Reloads the SampleScene scene and sets timeScale back to 1, undoing the freeze from the end
 * screens.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartGame : MonoBehaviour
{

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void OnButtonClick()
    {
        SceneManager.LoadSceneAsync("SampleScene");
        Time.timeScale = 1;
    }
}
