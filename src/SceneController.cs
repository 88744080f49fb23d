/*
 * Loads a scene by its build index, replacing the current scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public static class SceneController
{
    public static void changeScene(int i)
    {
        SceneManager.LoadScene(i);
    }
}
