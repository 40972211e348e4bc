/*
 * Active shows 高塔UI and assigns two AIManager.instance callbacks, replacing any earlier ones, that
 * set 层数文字: nextlevel inserts the value it receives, Vectoryact writes fixed text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Wujingaota : MonoBehaviour
{
    public GameObject 高塔UI;
    public Text 层数文字;
    public void Active()
    {
        高塔UI.SetActive(true);
        AIManager.instance.nextlevel = nowlv =>
        {
            层数文字.text = "无尽高塔 第" + nowlv + "层";
        };
        AIManager.instance.Vectoryact = () =>
        {
            层数文字.text = "无尽高塔 已登顶，挑战胜利！";
        };
    }
}
