using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

// Test helper: a fresh engine world for each test, frames run until something holds, and the one
// builder that makes a screen from stand-in widgets (no scene or prefab is written here).
public static class GameWorld
{
    public static readonly string RepoRoot = FindRepoRoot();

    static string FindRepoRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "GameCenter.sln")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }

    /// <summary>An empty world: no objects, the project's resources, a new persistent data folder.</summary>
    public static void Reset()
    {
        Engine.Reset();
        Engine.ProjectPath = Path.Combine(RepoRoot, "001_GameCenter");
        Engine.PersistentDataPath = Path.Combine(Path.GetTempPath(), "gamecenter-tests", Guid.NewGuid().ToString("N"));
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.RunFrame();
    }

    /// <summary>Runs frames until the condition holds; fails after the given seconds.</summary>
    public static void RunUntil(Func<bool> condition, string what, double seconds = 20)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            if (DateTime.UtcNow > end)
                throw new TimeoutException("never reached: " + what);
            Engine.RunFrame();
            System.Threading.Thread.Sleep(1);
        }
    }

    /// <summary>Builds a screen: its public (and [SerializeField]) widget fields get new child objects
    /// carrying the field's type, lists and arrays as many as <paramref name="counts"/> gives for
    /// their field name (1 otherwise); then the screen wakes as a scene would wake it.</summary>
    public static T BuildScreen<T>(params (string field, int count)[] counts) where T : Component
    {
        return BuildScreen<T>(null, counts);
    }

    /// <summary>As above; <paramref name="setup"/> runs on the filled screen before it wakes, for
    /// what the inspector would set beyond its widgets.</summary>
    public static T BuildScreen<T>(Action<T> setup, params (string field, int count)[] counts) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T screen = go.AddComponent<T>();
        Fill(screen, go, counts, 1);
        if (setup != null)
            setup(screen);
        go.SetActive(true);
        return screen;
    }

    /// <summary>Fills the widget fields of an object a screen holds, as BuildScreen fills the screen's.</summary>
    public static void FillWidgets(object target, GameObject owner)
    {
        Fill(target, owner, Array.Empty<(string, int)>(), 1);
    }

    static void Fill(object target, GameObject owner, (string field, int count)[] counts, int depth)
    {
        foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField)))
                continue;
            Type t = f.FieldType;
            object value = f.GetValue(target);
            if (IsWidget(t))
            {
                if (value == null || value.Equals(null))
                    f.SetValue(target, Make(t, f.Name, owner, depth));
            }
            else if (t.IsArray && IsWidget(t.GetElementType()))
            {
                Array items = Array.CreateInstance(t.GetElementType(), Count(f.Name, counts));
                for (int i = 0; i < items.Length; i++)
                    items.SetValue(Make(t.GetElementType(), f.Name + i, owner, depth), i);
                f.SetValue(target, items);
            }
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && IsWidget(t.GetGenericArguments()[0]))
            {
                IList items = (IList)(value ?? Activator.CreateInstance(t));
                for (int i = items.Count, n = Count(f.Name, counts); i < n; i++)
                    items.Add(Make(t.GetGenericArguments()[0], f.Name + i, owner, depth));
                f.SetValue(target, items);
            }
        }
    }

    static int Count(string field, (string field, int count)[] counts)
    {
        foreach ((string name, int count) in counts)
            if (name == field)
                return count;
        return 1;
    }

    static bool IsWidget(Type t)
    {
        return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
    }

    static object Make(Type t, string name, GameObject owner, int depth)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = owner.transform;
        if (t == typeof(GameObject))
            return child;
        if (t == typeof(Transform))
            return child.transform;
        Component c = child.AddComponent(t);
        if (depth > 0)
            Fill(c, child, Array.Empty<(string, int)>(), depth - 1);
        return c;
    }
}
