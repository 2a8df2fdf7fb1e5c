/*
 * Button handlers that reload the MiniGame scene with time unpaused, or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonController : MonoBehaviour
{
    public void OnRestart() {
        Debug.Log("Restart Called!");
        SceneManager.LoadScene("MiniGame");
        // Time scale survives the scene load, so the pause must be undone here.
        Time.timeScale = 1;
    }

    public void OnQuit() {
        Debug.Log("Quit Called!");
        Application.Quit();
    }
}
