/*
 * Runs the scarecrow training mode. Active shows the adjustment UI. Update searches the board for
 * the follower named "神圣稻草人" until it finds one. addAttack and addLife validate the number typed
 * in an InputField, add it to that follower's Attack or Life, then call Sync.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Daocaorenmonisai : MonoBehaviour
{
    public GameObject 稻草人调整UI;
    public Follower daocaoren;
    public void Active()
    {
        稻草人调整UI.SetActive(true);
    }
    public void nextLevel()
    {
    }
    public void addAttack(InputField attacknum)
    {
        // Input must parse as an int within -1000..1000 inclusive; 1000 passes and 1001 is
        // rejected.
        if (!int.TryParse(attacknum.text, out _))
        {
            MainGame.Instance.显示提示("数值必须是整数");
            return;
        }
        if (int.Parse(attacknum.text) > 1000)
        {
            MainGame.Instance.显示提示("数值不能大于1000");
            return;
        }
        else if (int.Parse(attacknum.text) < -1000)
        {
            MainGame.Instance.显示提示("数值不能小于-1000");
            return;
        }
        if (daocaoren == null)
        {
            MainGame.Instance.显示提示("场上不存在稻草人");
            // The field is cleared only when no scarecrow exists; other rejections leave the typed
            // text in place.
            attacknum.text = "";
            return;
        }
        // Attack may drop to zero but not below it: with attack 2, an input of -2 gives 0 and is
        // applied, while -3 is rejected.
        if ((daocaoren.Attack + int.Parse(attacknum.text)) >= 0)
        {
            daocaoren.Attack += int.Parse(attacknum.text);
            daocaoren.Sync();
        }
        else
        {
            MainGame.Instance.显示提示("攻击力不能为负数");
        }
    }
    public void addLife(InputField lifenum)
    {
        if (!int.TryParse(lifenum.text, out _))
        {
            MainGame.Instance.显示提示("数值必须是整数");
            return;
        }
        if (int.Parse(lifenum.text) > 1000)
        {
            MainGame.Instance.显示提示("数值不能大于1000");
            return;
        }
        else if (int.Parse(lifenum.text) < -1000)
        {
            MainGame.Instance.显示提示("数值不能小于-1000");
            return;
        }
        if (daocaoren == null)
        {
            MainGame.Instance.显示提示("场上不存在稻草人");
            lifenum.text = "";
            return;
        }
        // Life must stay above zero: with life 5, an input of -5 is rejected and -4 leaves 1.
        if ((daocaoren.Life + int.Parse(lifenum.text)) > 0)
        {
            daocaoren.Life += int.Parse(lifenum.text);
            daocaoren.Sync();
        }
        else
        {
            MainGame.Instance.显示提示("生命值必须大于0");
        }
    }
    void Start()
    {

    }

    void Update()
    {
        // Scans only while no scarecrow is held and stops at the first match; once a follower is
        // held, it is not checked again.
        if (daocaoren == null)
        {
            foreach (KeyValuePair<Vector2Int, MapGrid> kvp in MainGame.Instance.Map)
            {
                if (kvp.Value.GridFollower != null && kvp.Value.GridFollower.Name == "神圣稻草人")
                {
                    daocaoren = kvp.Value.GridFollower;
                    return;
                }
            }
        }
    }
}
