// Stand-in for the Unity engine, written for this project: the value types and math the game's scripts use.
using System;

namespace UnityEngine {

/// <summary>
/// Supplies float math helpers and the vector, quaternion, color, rect, ray and hit value types,
/// with vectors and rotations compared approximately; random numbers come from one shared
/// System.Random that assigning seed replaces.
/// </summary>
public static class Mathf {
  public const float PI = (float)Math.PI;
  public const float Deg2Rad = PI / 180f;
  public const float Rad2Deg = 180f / PI;
  public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
  public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
  public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
  public static float Cos(float f) { return (float)Math.Cos(f); }
  public static float Sin(float f) { return (float)Math.Sin(f); }
  public static float Max(float a, float b) { return a > b ? a : b; }
  public static float Min(float a, float b) { return a < b ? a : b; }
  public static int Max(int a, int b) { return a > b ? a : b; }
  public static int Min(int a, int b) { return a < b ? a : b; }
  public static int Abs(int v) { return Math.Abs(v); }
  public static float Abs(float v) { return Math.Abs(v); }
  public static float Sqrt(float v) { return (float)Math.Sqrt(v); }
}

public struct Vector2 {
  public float x, y;
  public Vector2(float x, float y) { this.x = x; this.y = y; }
  public override string ToString() { return string.Format("({0:F1}, {1:F1})", x, y); }
}

public struct Vector3 {
  public float x, y, z;
  public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
  public Vector3(float x, float y) : this(x, y, 0f) { }
  public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
  public static Vector3 one { get { return new Vector3(1, 1, 1); } }
  public static Vector3 up { get { return new Vector3(0, 1, 0); } }
  public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
  public float sqrMagnitude { get { return x * x + y * y + z * z; } }
  public float magnitude { get { return Mathf.Sqrt(sqrMagnitude); } }
  public Vector3 normalized { get { return Normalize(this); } }
  public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
  public static Vector3 Cross(Vector3 a, Vector3 b) {
    return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
  }
  public static Vector3 Normalize(Vector3 v) { float m = v.magnitude; return m > 1e-5f ? v * (1f / m) : zero; }
  public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
  public static float SqrMagnitude(Vector3 v) { return v.sqrMagnitude; }
  public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
  public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
  public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
  public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
  public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
  public static Vector3 operator *(float d, Vector3 a) { return a * d; }
  public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
  // Unity compares vectors approximately
  public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 9.99999944E-11f; }
  public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
  public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
  public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2); }
  public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
}

public struct Quaternion {
  public float x, y, z, w;
  public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
  public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
  public static float Dot(Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
  public static float Angle(Quaternion a, Quaternion b) {
    float d = Math.Min(Math.Abs(Dot(a, b)), 1f);
    return d > 1f - 1e-6f ? 0f : (float)(Math.Acos(d) * 2.0 * Mathf.Rad2Deg);
  }
  public static Quaternion AngleAxis(float angle, Vector3 axis) {
    axis = Vector3.Normalize(axis);
    float h = angle * Mathf.Deg2Rad * 0.5f, s = Mathf.Sin(h);
    return new Quaternion(axis.x * s, axis.y * s, axis.z * s, Mathf.Cos(h));
  }
  // Unity's order: z, then x, then y
  public static Quaternion Euler(float x, float y, float z) {
    return AngleAxis(y, Vector3.up) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, Vector3.forward);
  }
  public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
  public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
    t = Mathf.Clamp01(t);
    float d = Dot(a, b);
    if (d < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); d = -d; }
    float wa, wb;
    if (d > 0.9995f) { wa = 1 - t; wb = t; }
    else {
      double th = Math.Acos(d), s = Math.Sin(th);
      wa = (float)(Math.Sin((1 - t) * th) / s); wb = (float)(Math.Sin(t * th) / s);
    }
    var r = new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
    float m = (float)Math.Sqrt(Dot(r, r));
    return new Quaternion(r.x / m, r.y / m, r.z / m, r.w / m);
  }
  public static Quaternion operator *(Quaternion a, Quaternion b) {
    return new Quaternion(
      a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
      a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
      a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
      a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
  }
  public static Vector3 operator *(Quaternion q, Vector3 v) {
    var u = new Vector3(q.x, q.y, q.z);
    var t = Vector3.Cross(u, v) * 2f;
    return v + t * q.w + Vector3.Cross(u, t);
  }
  // Unity compares rotations approximately
  public static bool operator ==(Quaternion a, Quaternion b) { return Dot(a, b) > 0.999999f; }
  public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }
  public override bool Equals(object o) { return o is Quaternion && this == (Quaternion)o; }
  public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1); }
  public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, z, w); }
}

public struct Color {
  public float r, g, b, a;
  public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
  public Color(float r, float g, float b) : this(r, g, b, 1f) { }
  public static Color white { get { return new Color(1, 1, 1); } }
  public static Color black { get { return new Color(0, 0, 0); } }
  public static Color green { get { return new Color(0, 1, 0); } }
  public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f); } }
  public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
  public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
}

public struct Rect {
  public float x, y, width, height;
  public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
}

public struct Ray {
  public Vector3 origin, direction;
  public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = Vector3.Normalize(direction); }
}

public struct RaycastHit {
  public Collider collider;
  public Vector3 point;
  public float distance;
  /// <summary>
  /// Takes the transform from the collider alone, unlike Unity, whose RaycastHit.transform gives
  /// the attached Rigidbody's transform when the hit collider has one.
  /// </summary>
  public Transform transform { get { return collider != null ? collider.transform : null; } }
}

public static class Random {
  static System.Random sRng = new System.Random();
  public static int seed { set { sRng = new System.Random(value); } }
  public static int Range(int min, int max) { return max <= min ? min : sRng.Next(min, max); }
  /// <summary>
  /// NextDouble stays below 1, so max itself is never returned here, unlike Unity's float Range,
  /// which includes max.
  /// </summary>
  public static float Range(float min, float max) { return min + (float)sRng.NextDouble() * (max - min); }
  /// <summary>
  /// Lies in [0, 1) in this stub, while Unity's Random.value can also return 1.
  /// </summary>
  public static float value { get { return (float)sRng.NextDouble(); } }
}

} // namespace UnityEngine
