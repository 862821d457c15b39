// Replacement for LeanTween, the tween library the scripts call, which no registry here serves:
// written from its callers, with only the members they use. A tween moves a value linearly over
// engine time, one step a frame (the Unity stand-in's Engine.Run drives it).
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTDescr
{
    internal GameObject target;
    internal Action<Vector3> apply;
    internal Vector3 from, to;
    internal float time, elapsed;
    internal Action onComplete;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        return add(gameObject, gameObject.transform.position, to, time, value => gameObject.transform.position = value);
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return add(gameObject, gameObject.transform.localScale, to, time, value => gameObject.transform.localScale = value);
    }

    public static LTDescr rotate(GameObject gameObject, Vector3 to, float time)
    {
        return add(gameObject, gameObject.transform.eulerAngles, to, time, value => gameObject.transform.eulerAngles = value);
    }

    // Drops the object's tweens without calling their onComplete.
    public static void cancel(GameObject gameObject)
    {
        tweens.RemoveAll(tween => tween.target == gameObject);
    }

    static LTDescr add(GameObject gameObject, Vector3 from, Vector3 to, float time, Action<Vector3> apply)
    {
        LTDescr tween = new LTDescr { target = gameObject, from = from, to = to, time = time, apply = apply };
        tweens.Add(tween);
        return tween;
    }

    internal static void Step(float deltaTime)
    {
        foreach (LTDescr tween in tweens.ToArray())
        {
            if (!tweens.Contains(tween))
            {
                continue;
            }
            if (tween.target.destroyed)
            {
                tweens.Remove(tween);
                continue;
            }
            tween.elapsed += deltaTime;
            if (tween.elapsed + 1e-4f < tween.time)
            {
                tween.apply(tween.from + (tween.to - tween.from) * (tween.elapsed / tween.time));
                continue;
            }
            tweens.Remove(tween);
            tween.apply(tween.to);
            if (tween.onComplete != null)
            {
                tween.onComplete();
            }
        }
    }

    internal static void Clear()
    {
        tweens.Clear();
    }
}
