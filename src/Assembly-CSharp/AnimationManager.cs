/*
 * Plays the battle's tweened animations for attacks, effects, moves and deaths, and each one ends
 * by calling an optional callback. Attack, effect and in-place magic animations all go through 飞行,
 * which spawns a temporary sprite object, moves it with DOMove, then destroys it before calling
 * back. Awake makes the last awakened instance the static Instance. 进行中的攻击 is raised when an
 * attack starts and lowered when its flight ends, so other code can wait for it to reach zero.
 */
using DG.Tweening;
using UnityEngine;

public class AnimationManager : MonoBehaviour
{
    public static AnimationManager Instance;
    public delegate void animDone();
    /// <summary>
    /// 技能特效图片
    /// </summary>
    public Sprite[] animSprs;
    /// <summary>
    /// 还未落下的攻击数，MainGame等它们落下后才开始我方回合
    /// </summary>
    public int 进行中的攻击;
    private void Awake()
    {
        Instance = this;
    }
    /// <summary>
    /// 攻击动画，显示伤害时在目标的伤害数字上显示伤害
    /// </summary>
    public void AttackAnim(Vector3 from, Vector3 to, int hurtnum, float time, animDone callback, bool 显示伤害)
    {
        TextMesh 伤害数字 = null;
        GameObject 目标;
        // Damage is shown only when it is asked for, a MainGame exists, and the cell under the
        // target point (found through WorldToCell) holds a board object.
        if (显示伤害 && MainGame.Instance != null && MainGame.Instance.MapGO.TryGetValue((Vector2Int)MainGame.Instance.MainTileMap.WorldToCell(to), out 目标) && 目标 != null)
        {
            伤害数字 = 目标.GetComponent<FollowerinObj>().伤害数字;
            伤害数字.text = "-" + hurtnum;
        }
        // The counter goes up before the tween starts, so the attack is counted for its whole
        // flight.
        进行中的攻击++;
        飞行(null, from, to, time, () =>
        {
            进行中的攻击--;
            if (伤害数字 != null && 伤害数字.text == "-" + hurtnum) 伤害数字.text = "";//另一次攻击的伤害还在显示时不清除
            if (callback != null) callback();
        });
    }
    /// <summary>
    /// 特效从from飞到to
    /// </summary>
    public void EffectAnim(Vector3 from, Vector3 to, Sprite effect, float time, animDone callback)
    {
        飞行(effect, from, to, time, callback);
    }
    /// <summary>
    /// 在pos播放的原地技能特效
    /// </summary>
    public void StaticMagicAnim(Vector3 pos, float time, animDone callback)
    {
        // The first sprite is used if there is one; otherwise the effect object has no sprite but
        // still waits out the time.
        飞行(animSprs != null && animSprs.Length > 0 ? animSprs[0] : null, pos, pos, time, callback);
    }
    public void FollowerMoveAnim(Transform t, Vector3 target, animDone callback)
    {
        t.DOMove(target, 0.3f).OnComplete(() => { if (callback != null) callback(); });
    }
    /// <summary>
    /// 随从缩小消失，不销毁物体
    /// </summary>
    public void FollowerDeathAnim(Transform t, animDone callback)
    {
        t.DOScale(0f, 0.3f).OnComplete(() => { if (callback != null) callback(); });
    }
    /// <summary>
    /// 特效物体time秒内从from移到to，然后销毁并调用一次callback
    /// </summary>
    private void 飞行(Sprite spr, Vector3 from, Vector3 to, float time, animDone callback)
    {
        GameObject 特效 = new GameObject("特效");
        特效.AddComponent<SpriteRenderer>().sprite = spr;
        特效.transform.position = from;
        特效.transform.DOMove(to, time).OnComplete(() =>
        {
            Destroy(特效);
            if (callback != null) callback();
        });
    }
}
