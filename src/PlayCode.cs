using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayCode : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void playGame()
    {
        // The scene name must match a scene in the build settings or loading fails.
        SceneManager.LoadScene("GameScreen");       
    }
}
