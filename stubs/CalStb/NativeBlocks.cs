// Stand-in for the native library CalStb.dll, which is not available: the memory of its objects.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;

/// <summary>
/// Hands out one HGlobal block for each native type and managed object, the same block every
/// time; the block's m_hData field holds a GCHandle to the object. Free releases them all.
/// </summary>
internal unsafe sealed class NativeBlocks
{
    private readonly Dictionary<Tuple<Type, object>, IntPtr> m_mBlocks = new Dictionary<Tuple<Type, object>, IntPtr>();
    private readonly List<GCHandle> m_lHandles = new List<GCHandle>();

    internal T* Get<T>(object oData) where T : unmanaged
    {
        if (oData == null)
        {
            return null;
        }
        Tuple<Type, object> key = Tuple.Create(typeof(T), oData);
        IntPtr pBlock;
        if (!m_mBlocks.TryGetValue(key, out pBlock))
        {
            pBlock = Marshal.AllocHGlobal(sizeof(T));
            *(T*)pBlock = default(T);
            GCHandle hData = GCHandle.Alloc(oData);
            m_lHandles.Add(hData);
            Marshal.WriteIntPtr(pBlock, (int)Marshal.OffsetOf(typeof(T), "m_hData"), GCHandle.ToIntPtr(hData));
            m_mBlocks.Add(key, pBlock);
        }
        return (T*)pBlock;
    }

    /// <summary>
    /// The block of type T for a node of a document that a NativeBlocks annotates; null for null.
    /// </summary>
    internal static T* Of<T>(XObject xNode) where T : unmanaged
    {
        return xNode == null ? null : xNode.Document.Annotation<NativeBlocks>().Get<T>(xNode);
    }

    internal static object Target(IntPtr hData)
    {
        return GCHandle.FromIntPtr(hData).Target;
    }

    internal static XElement Element(IntPtr hData)
    {
        return (XElement)Target(hData);
    }

    internal void Free()
    {
        foreach (IntPtr pBlock in m_mBlocks.Values)
        {
            Marshal.FreeHGlobal(pBlock);
        }
        foreach (GCHandle hData in m_lHandles)
        {
            hData.Free();
        }
        m_mBlocks.Clear();
        m_lHandles.Clear();
    }
}
