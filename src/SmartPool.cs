using System.Collections.Generic;
using UnityEngine;

public static class SmartPool
{
    /// <summary>
    /// One list per prefab; lists only grow, keeping every copy ever made.
    /// </summary>
    static Dictionary<GameObject, List<GameObject>> pools = new Dictionary<GameObject, List<GameObject>>();

    public static GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        List<GameObject> pool;
        if (!pools.TryGetValue(prefab, out pool))
        {
            pool = new List<GameObject>();
            pools[prefab] = pool;
        }
        // A destroyed copy compares equal to null, so it is skipped but stays in the list.
        GameObject obj = pool.Find(item => item != null && !item.activeSelf);
        if (obj == null)
        {
            obj = Object.Instantiate(prefab);
            pool.Add(obj);
        }
        // Placed before SetActive, so OnEnable already sees the spawn position and rotation.
        obj.transform.position = position;
        obj.transform.rotation = rotation;
        obj.SetActive(true);
        return obj;
    }

    public static void Despawn(GameObject obj)
    {
        // Only turns the object off; a pooled one waits in its list for the next Spawn.
        obj.SetActive(false);
    }
}
