// Stand-in for the Unity engine, not Unity itself: vectors, rotations about z, layer masks and Mathf.
using System;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public static Vector2 down => new Vector2(0f, -1f);
    public float magnitude => (float)Math.Sqrt(x * x + y * y);
    public Vector2 normalized => magnitude == 0f ? this : this * (1f / magnitude);
    public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z = 0f)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 right => new Vector3(1f, 0f);
    public static Vector3 left => new Vector3(-1f, 0f);
    public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
    public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

// Only a rotation about z, in degrees: all that this 2D game turns by.
public struct Quaternion
{
    internal float angle;
    public static Quaternion identity => new Quaternion();
    /// <summary>
    /// x and y are ignored here, unlike Unity's Euler, which rotates about all three axes.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new Quaternion { angle = z };

    public static Vector3 operator *(Quaternion rotation, Vector3 point)
    {
        double r = rotation.angle * Math.PI / 180.0;
        return new Vector3((float)(point.x * Math.Cos(r) - point.y * Math.Sin(r)), (float)(point.x * Math.Sin(r) + point.y * Math.Cos(r)), point.z);
    }
}

public struct LayerMask
{
    public int value;
    public static implicit operator int(LayerMask mask) => mask.value;
    public static implicit operator LayerMask(int value) => new LayerMask { value = value };
}

public static class Mathf
{
    public const float Rad2Deg = (float)(180.0 / Math.PI);
    public static float Abs(float f) => Math.Abs(f);
    public static float Sqrt(float f) => (float)Math.Sqrt(f);
    public static float Cos(float f) => (float)Math.Cos(f);
    public static float Atan(float f) => (float)Math.Atan(f);
}
