// Helpers for the scene builders: objects, prefabs, texts, colliders, sound banks and blank placeholders.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Build
{
    public static GameObject Obj(string name, GameObject parent = null, string tag = null, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>An inactive object for the scene (a sub-menu, a popup...).</summary>
    public static GameObject Hidden(string name, GameObject parent = null, string tag = null, float x = 0, float y = 0)
    {
        GameObject go = Obj(name, parent, tag, x, y);
        go.SetActive(false);
        return go;
    }

    /// <summary>A prefab: outside the scene, copied by Instantiate.</summary>
    public static GameObject Prefab(string name, string tag = null) => Engine.MakeAsset(Obj(name, null, tag));

    public static T Add<T>(GameObject go) where T : Component => go.AddComponent<T>();

    /// <summary>Sets a script's public field by name (for scripts the builder knows only by type name).</summary>
    public static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);

    public static Text Text(string name, GameObject parent) => Obj(name, parent).AddComponent<Text>();

    public static Button Button(string name, GameObject parent) => Obj(name, parent).AddComponent<Button>();

    public static BoxCollider2D Box(GameObject go, float w, float h)
    {
        BoxCollider2D b = go.AddComponent<BoxCollider2D>();
        b.size = new Vector2(w, h);
        return b;
    }

    public static CircleCollider2D Circle(GameObject go, float r)
    {
        CircleCollider2D c = go.AddComponent<CircleCollider2D>();
        c.radius = r;
        return c;
    }

    /// <summary>A bank of sound sources on one object, as the scripts index it with GetComponents.</summary>
    public static AudioSource[] Sounds(GameObject go, int count)
    {
        for (int i = 0; i < count; i++) go.AddComponent<AudioSource>();
        return go.GetComponents<AudioSource>();
    }

    public static void Camera()
    {
        GameObject cam = Obj("Main Camera", null, "MainCamera");
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>();
    }

    /// <summary>Fills a script's unset public fields that only hold art, sound or effects with blank placeholders:
    /// every Sprite, AudioClip, AudioSource and ParticleSystem field, and the GameObject fields named.</summary>
    public static T Placeholders<T>(T script, params string[] effectObjects) where T : Component
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(script) is UnityEngine.Object o && o) continue;
            Type t = f.FieldType;
            if (t == typeof(Sprite)) f.SetValue(script, new Sprite { name = f.Name });
            else if (t == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
            else if (t == typeof(AudioSource)) f.SetValue(script, Obj(f.Name, script.gameObject).AddComponent<AudioSource>());
            else if (t == typeof(ParticleSystem)) f.SetValue(script, Obj(f.Name, script.gameObject).AddComponent<ParticleSystem>());
            else if (t == typeof(Sprite[]) && f.GetValue(script) == null) f.SetValue(script, new Sprite[0]);
            else if (t == typeof(GameObject) && effectObjects.Contains(f.Name)) f.SetValue(script, Prefab(f.Name));
        }
        return script;
    }
}
