/*
 * Small helpers: a range string turned into a random float, and coroutines that run an action or
 * destroy a GameObject after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public static class Extension
{
    public static float Random(this string a2b)
    {
        // Expects two numbers separated by a tilde, spaces allowed; "0~1" returns a float between
        // 0 and 1.
        string [] args = System.Text.RegularExpressions.Regex.Split(a2b, "~");
        float a = float.Parse(args[0].Trim());
        float b = float.Parse(args[1].Trim());
        return UnityEngine.Random.Range(a, b);
    }
    /// <summary>
    /// 특정 행동을 after만큼 이후에 실행함.
    /// </summary>
    public static IEnumerator After(this Action act, float after)
    {
        // Nothing runs until a caller starts the returned enumerator as a coroutine.
        yield return new WaitForSeconds(after);
        act.Invoke();
    }
    public static void DestroyAfter(this MonoBehaviour mono, float after)
    {
        // The timer runs on the given behaviour, so deactivating its GameObject or destroying it
        // first cancels the pending destroy.
        mono.StartCoroutine(IEDestroy(mono, after));
    }
    static IEnumerator IEDestroy(MonoBehaviour target, float after)
    {
        yield return new WaitForSeconds(after);
        UnityEngine.Object.Destroy(target.gameObject);
    }

}
