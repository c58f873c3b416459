/*
 * Finds, by reflection, the element type of a sequence type by searching for the IEnumerable<T> it
 * implements. Types with no such interface are returned unchanged.
 */
using System;
using System.Collections.Generic;

static class TypeSystem
{
    /// <summary>
    /// Example: List&lt;int&gt; and int[] both give int, while string gives string itself.
    /// </summary>
    internal static Type GetElementType(Type seqType)
    {
        Type enumerableType = FindIEnumerable(seqType);
        if (enumerableType == null)
            return seqType;
        return enumerableType.GetGenericArguments()[0];
    }

    private static Type FindIEnumerable(Type seqType)
    {
        // string is excluded, so it is not treated as a sequence of char.
        if (seqType == null || seqType == typeof(string))
            return null;

        if (seqType.IsArray)
            return typeof(IEnumerable<>).MakeGenericType(seqType.GetElementType());

        // Tries each generic argument as T; failing that, the search checks the interfaces and
        // then the base types recursively.
        if (seqType.IsGenericType)
        {
            foreach (Type argument in seqType.GetGenericArguments())
            {
                Type candidate = typeof(IEnumerable<>).MakeGenericType(argument);
                if (candidate.IsAssignableFrom(seqType))
                    return candidate;
            }
        }

        Type[] interfaces = seqType.GetInterfaces();
        if (interfaces != null && interfaces.Length > 0)
        {
            foreach (Type iface in interfaces)
            {
                Type found = FindIEnumerable(iface);
                if (found != null)
                    return found;
            }
        }

        if (seqType.BaseType != null && seqType.BaseType != typeof(object))
            return FindIEnumerable(seqType.BaseType);

        return null;
    }

    /// <summary>
    /// Looks the interface up by the name IEnumerable, so string counts here.
    /// </summary>
    public static bool IsEnumerableType(Type type)
    {
        return type.GetInterface("IEnumerable") != null;
    }

    public static bool IsCollectionType(Type type)
    {
        return type.GetInterface("ICollection") != null;
    }
}
