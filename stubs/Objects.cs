// Stand-in for the Unity engine, not Unity itself: objects, components, their messages and transforms.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name;
    internal bool destroyed;

    static bool Alive(Object o) => (object)o != null && !o.destroyed;
    public static bool operator ==(Object a, Object b) => Alive(a) ? (object)a == b : !Alive(b);
    public static bool operator !=(Object a, Object b) => !(a == b);
    public static implicit operator bool(Object o) => Alive(o);
    public override bool Equals(object o) => base.Equals(o);
    public override int GetHashCode() => base.GetHashCode();

    public static GameObject Instantiate(GameObject original) => original.Copy(null);
    public static void Destroy(Object obj, float t = 0f) => Engine.destroys.Add((obj, Time.time + t));
    /// <summary>
    /// Does nothing in this stub; in Unity it keeps the object when a new scene loads.
    /// </summary>
    public static void DontDestroyOnLoad(Object target) { }
    public static T[] FindObjectsOfType<T>() where T : Object => (T[])FindObjectsOfType(typeof(T));

    public static Object[] FindObjectsOfType(Type type)
    {
        Object[] found = Engine.objects.Where(g => g.live).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
        Array array = Array.CreateInstance(type, found.Length);
        Array.Copy(found, array, found.Length);
        return (Object[])array;
    }
}

public class GameObject : Object
{
    public int layer;
    public Transform transform;
    internal List<Component> components = new List<Component>();
    // The active state that messages were last sent for.
    internal bool live;
    bool active = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
        Refresh();
    }

    public GameObject gameObject => this;
    public bool activeSelf => active;
    public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
        active = value;
        Refresh();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        Attach(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
        Tree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();

    // This object first, then its children depth first.
    IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));

    void Attach(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        if (live) Turn(component, true);
    }

    static void Turn(Component component, bool on)
    {
        if (on && !component.awoken)
        {
            component.awoken = true;
            Engine.Send(component, "Awake");
        }
        if (component is Behaviour behaviour && behaviour.enabled) Engine.Send(component, on ? "OnEnable" : "OnDisable");
    }

    // Sends Awake, OnEnable and OnDisable to every object below this one whose active state has changed.
    internal void Refresh()
    {
        foreach (GameObject g in Tree().ToList())
        {
            bool now = g.activeInHierarchy;
            if (now == g.live) continue;
            g.live = now;
            foreach (Component component in g.components.ToList()) Turn(component, now);
        }
    }

    internal GameObject Copy(Transform parent)
    {
        GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
        copy.SetActive(false);
        copy.layer = layer;
        copy.transform.SetParent(parent, false);
        copy.transform.localPosition = transform.localPosition;
        copy.transform.localEulerAngles = transform.localEulerAngles;
        foreach (Component component in components.Skip(1)) copy.Attach(component.Clone());
        foreach (Transform child in transform.children.ToList()) child.gameObject.Copy(copy.transform);
        copy.active = active;
        if (parent == null) copy.Refresh();
        return copy;
    }

    internal void Remove()
    {
        destroyed = true;
        Refresh();
        if (transform.parent != null) transform.parent.children.Remove(transform);
        foreach (GameObject g in Tree().ToList()) g.Forget();
    }

    internal void Forget()
    {
        destroyed = true;
        components.ForEach(c => c.destroyed = true);
        Engine.objects.Remove(this);
    }
}

public class Component : Object
{
    internal bool awoken, started;
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);

    internal Component Clone()
    {
        // Copies every field as is, so references to objects inside the copied one still point at
        // the original; Unity's Instantiate points them at the copy.
        Component copy = (Component)MemberwiseClone();
        copy.awoken = copy.started = false;
        return copy;
    }
}

public class Behaviour : Component
{
    bool on = true;

    public bool enabled
    {
        get => on;
        set
        {
            if (value == on) return;
            on = value;
            if (gameObject.live) Engine.Send(this, value ? "OnEnable" : "OnDisable");
        }
    }
}

public class MonoBehaviour : Behaviour
{
}

public enum Space
{
    World,
    Self
}

public class Transform : Component
{
    public Vector3 localPosition;
    float angle;
    internal List<Transform> children = new List<Transform>();

    public Transform parent { get; private set; }
    public Transform root => parent == null ? this : parent.root;
    public Vector3 right => rotation * Vector3.right;
    public Vector3 localEulerAngles { get => new Vector3(0f, 0f, angle); set => angle = value.z; }

    public Quaternion rotation
    {
        get => Quaternion.Euler(0f, 0f, parent == null ? angle : parent.rotation.angle + angle);
        set => angle = value.angle - (parent == null ? 0f : parent.rotation.angle);
    }

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
        set => localPosition = parent == null ? value : Quaternion.Euler(0f, 0f, -parent.rotation.angle) * (value - parent.position);
    }

    public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
        position += relativeTo == Space.World ? translation : rotation * translation;

    public void SetParent(Transform newParent, bool worldPositionStays = true)
    {
        Vector3 worldPosition = position;
        Quaternion worldRotation = rotation;
        if (parent != null) parent.children.Remove(this);
        parent = newParent;
        if (parent != null) parent.children.Add(this);
        if (worldPositionStays)
        {
            position = worldPosition;
            rotation = worldRotation;
        }
        gameObject.Refresh();
    }
}
