// Stand-in for the Unity engine's own part, which no script calls: loading a scene, frames, inspector fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
    internal static readonly List<GameObject> scene = new List<GameObject>();
    internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

    // A new scene: the old one goes, but for DontDestroyOnLoad objects.
    public static void Load(params GameObject[] objects)
    {
        foreach (GameObject gameObject in scene.Where(gameObject => !gameObject.dontDestroy).ToList())
            Object.Destroy(gameObject);
        scene.AddRange(objects);
        foreach (GameObject gameObject in objects)
            if (gameObject.activeSelf)
                gameObject.Wake();
    }

    // Frames of a tenth of a second: Start once, Update, then the coroutines that are due.
    public static void Step(int frames = 1)
    {
        for (int frame = 0; frame < frames; frame++)
        {
            Time.time += 0.1f * Time.timeScale;
            List<MonoBehaviour> behaviours = Object.FindObjectsOfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => !behaviour.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            // Start and Update run here for every behaviour on an active object, without reading
            // its enabled flag, unlike Unity, which calls neither on a disabled behaviour.
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.gameObject.activeSelf)
                    Call(behaviour, "Update");
            foreach (Coroutine coroutine in coroutines.ToList())
                if (coroutines.Contains(coroutine) && coroutine.wakeAt <= Time.time)
                    Resume(coroutine);
        }
    }

    // As the serializer does: public or [SerializeField], of a serializable type.
    public static void Set(Object target, string fieldName, object value)
    {
        FieldInfo field = (FieldInfo)Member(target, type => type.GetField(fieldName, Members));
        if (!field.IsPublic && !field.IsDefined(typeof(SerializeField)) || !field.FieldType.IsSerializable && !typeof(Object).IsAssignableFrom(field.FieldType))
            throw new ArgumentException(fieldName + " is not serialized");
        field.SetValue(target, value);
    }

    internal static void Call(object target, string methodName, params object[] args)
        => ((MethodInfo)Member(target, type => type.GetMethod(methodName, Members)))?.Invoke(target, args);

    static MemberInfo Member(object target, Func<Type, MemberInfo> find)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
            if (find(type) is MemberInfo member)
                return member;
        return null;
    }

    internal static void Resume(Coroutine coroutine)
    {
        if (!coroutine.routine.MoveNext())
            coroutines.Remove(coroutine);
        else
            coroutine.wakeAt = Time.time + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0);
    }
}
