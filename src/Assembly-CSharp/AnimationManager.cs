using System;
using System.Collections;
using UnityEngine;

public class AnimationManager : MonoBehaviour
{
    public static AnimationManager Instance;
    public delegate void animDone();
    /// <summary>
    /// 技能特效图片
    /// </summary>
    public Sprite[] animSprs;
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
        if (显示伤害 && MainGame.Instance != null && MainGame.Instance.MapGO.TryGetValue((Vector2Int)MainGame.Instance.MainTileMap.WorldToCell(to), out 目标) && 目标 != null)
        {
            伤害数字 = 目标.GetComponent<FollowerinObj>().伤害数字;
        }
        if (伤害数字 != null) 伤害数字.text = "-" + hurtnum;
        StartCoroutine(播放(time, null, () =>
        {
            if (伤害数字 != null) 伤害数字.text = "";
            if (callback != null) callback();
        }));
    }
    /// <summary>
    /// 特效从from飞到to
    /// </summary>
    public void EffectAnim(Vector3 from, Vector3 to, Sprite effect, float time, animDone callback)
    {
        Transform 特效 = 新特效(effect, from);
        StartCoroutine(播放(time, p => 特效.position = Vector3.Lerp(from, to, p), () =>
        {
            Destroy(特效.gameObject);
            if (callback != null) callback();
        }));
    }
    /// <summary>
    /// 在pos播放的原地技能特效
    /// </summary>
    public void StaticMagicAnim(Vector3 pos, float time, animDone callback)
    {
        Transform 特效 = 新特效(animSprs != null && animSprs.Length > 0 ? animSprs[0] : null, pos);
        StartCoroutine(播放(time, null, () =>
        {
            Destroy(特效.gameObject);
            if (callback != null) callback();
        }));
    }
    public void FollowerMoveAnim(Transform t, Vector3 target, animDone callback)
    {
        Vector3 from = t.position;
        StartCoroutine(播放(0.3f, p => { if (t != null) t.position = Vector3.Lerp(from, target, p); }, callback));
    }
    /// <summary>
    /// 随从缩小消失，不销毁物体
    /// </summary>
    public void FollowerDeathAnim(Transform t, animDone callback)
    {
        Vector3 scale = t.localScale;
        StartCoroutine(播放(0.3f, p => { if (t != null) t.localScale = Vector3.Lerp(scale, new Vector3(0, 0, 0), p); }, callback));
    }
    private Transform 新特效(Sprite spr, Vector3 pos)
    {
        GameObject 特效 = new GameObject("特效");
        特效.AddComponent<SpriteRenderer>().sprite = spr;
        特效.transform.position = pos;
        return 特效.transform;
    }
    /// <summary>
    /// 每帧以进度0~1调用每帧，time秒后调用一次callback
    /// </summary>
    private IEnumerator 播放(float time, Action<float> 每帧, animDone callback)
    {
        float start = Time.time;
        while (Time.time + 0.001f < start + time)
        {
            if (每帧 != null) 每帧((Time.time - start) / time);
            yield return null;
        }
        if (每帧 != null) 每帧(1);
        if (callback != null) callback();
    }
}
