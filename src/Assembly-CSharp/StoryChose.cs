/*
 * storyChose asks Login for the chosen league mode and stores its title under "LeagueMode" for
 * AIManager.Start; BackToPlayerHome loads the PlayerHome scene.
 */
using UnityEngine;

public class StoryChose : MonoBehaviour
{
    public void storyChose(string title)
    {
        Login.Instance.SendInfo("GetLeagueMode::" + title);
        PlayerPrefs.SetString("LeagueMode", title);
    }
    public void BackToPlayerHome()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("PlayerHome");
    }
    void Start()
    {

    }

    void Update()
    {

    }
}
