/*
 * Public handlers that quit the application or load the timer, homescreen or helpscreen scene by
 * name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class button : MonoBehaviour
{
    public void Quit(){
        Application.Quit();
    }
    public void Play(){
        SceneManager.LoadScene("timer");
    }
    public void home(){
        SceneManager.LoadScene("homescreen");
    }
    public void help(){
        SceneManager.LoadScene("helpscreen");
    }
}
