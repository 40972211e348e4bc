using UnityEngine;

/// <summary>
/// Attach to a scene object so a UI button can call QuitGame.
/// </summary>
public class ExitGame : MonoBehaviour

{
    public void QuitGame()
    {
        // Has no effect inside the Unity editor; it only closes builds.
        Application.Quit();
    }

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log(Application.version);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
