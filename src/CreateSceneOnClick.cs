/*
 * Exposes a public method that loads a scene by its build-settings index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class CreateSceneOnClick : MonoBehaviour
{
	public void LoadByIndex(int sceneIndex)
    {
        SceneManager.LoadScene(sceneIndex);
    }
}
