/*
 * Surrogates that let a .NET formatter using a SurrogateSelector save and load Unity colour,
 * quaternion and vector structs as named components. In each class, GetObjectData writes the
 * struct's fields under one-letter keys, and SetObjectData reads the same keys back with the same
 * types. If a key or type differs between the two halves, loading fails.
 */
using UnityEngine;
using System.Runtime.Serialization;

/// <summary>
/// Color32 components are bytes, so they are written and read back as byte.
/// </summary>
sealed class Color32Surrogate : ISerializationSurrogate
{
    public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
    {
        // obj must be a boxed Color32; any other type makes the cast throw.
        Color32 color = (Color32)obj;
        info.AddValue("r", color.r);
        info.AddValue("g", color.g);
        info.AddValue("b", color.b);
        info.AddValue("a", color.a);
    }

    public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
    {
        // obj arrives boxed, and unboxing gives a copy. The fields are set on that local copy,
        // which is then reboxed into obj and returned so the formatter receives the filled value.
        Color32 color = (Color32)obj;
        color.r = (byte)info.GetValue("r", typeof(byte));
        color.g = (byte)info.GetValue("g", typeof(byte));
        color.b = (byte)info.GetValue("b", typeof(byte));
        color.a = (byte)info.GetValue("a", typeof(byte));
        obj = color;
        return obj;
    }
}

/// <summary>
/// Uses the same r, g, b and a keys as Color32Surrogate, but with float values.
/// </summary>
sealed class ColorSurrogate : ISerializationSurrogate
{
    public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
    {
        Color color = (Color)obj;
        info.AddValue("r", color.r);
        info.AddValue("g", color.g);
        info.AddValue("b", color.b);
        info.AddValue("a", color.a);
    }

    public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
    {
        Color color = (Color)obj;
        color.r = (float)info.GetValue("r", typeof(float));
        color.g = (float)info.GetValue("g", typeof(float));
        color.b = (float)info.GetValue("b", typeof(float));
        color.a = (float)info.GetValue("a", typeof(float));
        obj = color;
        return obj;
    }
}

/// <summary>
/// Stores x, y, z and w as they are, so a quaternion comes back exactly as saved, whether or not it
/// is normalised.
/// </summary>
sealed class QuaternionSurrogate : ISerializationSurrogate
{
    public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
    {
        Quaternion quaternion = (Quaternion)obj;
        info.AddValue("x", quaternion.x);
        info.AddValue("y", quaternion.y);
        info.AddValue("z", quaternion.z);
        info.AddValue("w", quaternion.w);
    }

    public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
    {
        // Same unbox, set and rebox pattern as the colour surrogates.
        Quaternion quaternion = (Quaternion)obj;
        quaternion.x = (float)info.GetValue("x", typeof(float));
        quaternion.y = (float)info.GetValue("y", typeof(float));
        quaternion.z = (float)info.GetValue("z", typeof(float));
        quaternion.w = (float)info.GetValue("w", typeof(float));
        obj = quaternion;
        return obj;
    }
}

/// <summary>
/// Only x and y are stored, matching the two components of Vector2.
/// </summary>
sealed class Vector2Surrogate : ISerializationSurrogate
{
    public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
    {
        Vector2 vector = (Vector2)obj;
        info.AddValue("x", vector.x);
        info.AddValue("y", vector.y);
    }

    public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
    {
        Vector2 vector = (Vector2)obj;
        vector.x = (float)info.GetValue("x", typeof(float));
        vector.y = (float)info.GetValue("y", typeof(float));
        obj = vector;
        return obj;
    }
}

/// <summary>
/// Stores x, y and z, read back as floats under the same keys.
/// </summary>
sealed class Vector3Surrogate : ISerializationSurrogate
{
    public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
    {
        Vector3 vector = (Vector3)obj;
        info.AddValue("x", vector.x);
        info.AddValue("y", vector.y);
        info.AddValue("z", vector.z);
    }

    public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
    {
        Vector3 vector = (Vector3)obj;
        vector.x = (float)info.GetValue("x", typeof(float));
        vector.y = (float)info.GetValue("y", typeof(float));
        vector.z = (float)info.GetValue("z", typeof(float));
        obj = vector;
        return obj;
    }
}

/// <summary>
/// Stores all four components, including w.
/// </summary>
sealed class Vector4Surrogate : ISerializationSurrogate
{
    public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
    {
        Vector4 vector = (Vector4)obj;
        info.AddValue("x", vector.x);
        info.AddValue("y", vector.y);
        info.AddValue("z", vector.z);
        info.AddValue("w", vector.w);
    }

    public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
    {
        Vector4 vector = (Vector4)obj;
        vector.x = (float)info.GetValue("x", typeof(float));
        vector.y = (float)info.GetValue("y", typeof(float));
        vector.z = (float)info.GetValue("z", typeof(float));
        vector.w = (float)info.GetValue("w", typeof(float));
        obj = vector;
        return obj;
    }
}
