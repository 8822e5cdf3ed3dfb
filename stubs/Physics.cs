// Stand-in for the Unity engine, not Unity itself: 2D colliders as axis-aligned boxes, raycasts and triggers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Collider2D : Behaviour
{
    public bool isTrigger;
    public Vector2 size = new Vector2(1f, 1f);

    /// <summary>
    /// Boxes here are the size centred on the position, with no rotation or scale, and a
    /// PolygonCollider2D is such a box too; Unity's colliders follow the transform and a polygon's
    /// points.
    /// </summary>
    internal bool Overlaps(Collider2D other)
    {
        Vector3 d = transform.position - other.transform.position;
        return Math.Abs(d.x) < (size.x + other.size.x) / 2f && Math.Abs(d.y) < (size.y + other.size.y) / 2f;
    }
}

public class BoxCollider2D : Collider2D
{
}

public class PolygonCollider2D : Collider2D
{
}

public struct RaycastHit2D
{
    public Collider2D collider;
    public Vector2 point;
    public Transform transform => collider.transform;
    public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
}

public static class Physics2D
{
    internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

    static List<Collider2D> Colliders() =>
        Engine.objects.Where(g => g.live).SelectMany(g => g.components).OfType<Collider2D>().Where(c => c.enabled).ToList();

    // The nearest collider on the ray within distance; one that holds the origin is hit there.
    public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
    {
        RaycastHit2D nearest = new RaycastHit2D();
        Vector2 dir = direction.normalized;
        foreach (Collider2D c in Colliders().Where(c => (1 << c.gameObject.layer & layerMask) != 0))
        {
            Vector3 centre = c.transform.position;
            float enter = 0f, exit = distance;
            if (Slab(origin.x, dir.x, centre.x, c.size.x, ref enter, ref exit) && Slab(origin.y, dir.y, centre.y, c.size.y, ref enter, ref exit))
            {
                distance = enter;
                nearest = new RaycastHit2D { collider = c, point = origin + dir * enter };
            }
        }
        return nearest;
    }

    static bool Slab(float origin, float dir, float centre, float size, ref float enter, ref float exit)
    {
        float min = centre - size / 2f, max = centre + size / 2f;
        if (dir == 0f) return origin >= min && origin <= max;
        float t1 = (min - origin) / dir, t2 = (max - origin) / dir;
        enter = Math.Max(enter, Math.Min(t1, t2));
        exit = Math.Min(exit, Math.Max(t1, t2));
        return enter <= exit;
    }

    // One fixed step: OnTriggerEnter2D / OnTriggerExit2D to both objects as a trigger and a collider start or stop overlapping.
    internal static void Simulate()
    {
        List<Collider2D> colliders = Colliders();
        HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
        for (int i = 0; i < colliders.Count; i++)
        {
            for (int j = i + 1; j < colliders.Count; j++)
            {
                // Pairs with a trigger are reported even when neither has a Rigidbody2D, unlike
                // Unity, which needs one for trigger messages.
                if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].Overlaps(colliders[j])) now.Add((colliders[i], colliders[j]));
            }
        }
        foreach (var pair in now.Where(p => !touching.Contains(p)).ToList()) Tell(pair, "OnTriggerEnter2D");
        foreach (var pair in touching.Where(p => !now.Contains(p)).ToList()) Tell(pair, "OnTriggerExit2D");
        touching = now;
    }

    static void Tell((Collider2D a, Collider2D b) pair, string message)
    {
        foreach (Component c in pair.a.gameObject.components.ToList()) Engine.Send(c, message, pair.b);
        foreach (Component c in pair.b.gameObject.components.ToList()) Engine.Send(c, message, pair.a);
    }
}
