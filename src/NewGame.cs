/*
 * newGame replaces every open scene with Main_Scene_1, which must be in the build settings to
 * load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NewGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void newGame()
    {
        SceneManager.LoadScene("Main_Scene_1", LoadSceneMode.Single);
    }

}
