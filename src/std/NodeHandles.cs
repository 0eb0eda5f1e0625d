/*
 * Six field-less handle structs, for list, tree, queue, map, set and vector nodes. Each has a
 * static SpecialName CopyAssign that takes raw pointers to a destination and a source. Every body
 * is empty, so a call copies nothing and leaves both structs as they were. Calling it needs an
 * unsafe context.
 */
using System.Runtime.CompilerServices;

namespace std
{
    internal struct ListNodeHandle
    {
        /// <summary>
        /// Empty copy-assign hook; copying a handle through it leaves the destination unchanged.
        /// </summary>
        [SpecialName]
        public static unsafe void CopyAssign(ListNodeHandle* destination, ListNodeHandle* source)
        {
        }
    }

    internal struct TreeNodeHandle
    {
        [SpecialName]
        public static unsafe void CopyAssign(TreeNodeHandle* destination, TreeNodeHandle* source)
        {
        }
    }

    internal struct QueueNodeHandle
    {
        [SpecialName]
        public static unsafe void CopyAssign(QueueNodeHandle* destination, QueueNodeHandle* source)
        {
        }
    }

    internal struct MapNodeHandle
    {
        [SpecialName]
        public static unsafe void CopyAssign(MapNodeHandle* destination, MapNodeHandle* source)
        {
        }
    }

    internal struct SetNodeHandle
    {
        [SpecialName]
        public static unsafe void CopyAssign(SetNodeHandle* destination, SetNodeHandle* source)
        {
        }
    }

    internal struct VectorNodeHandle
    {
        [SpecialName]
        public static unsafe void CopyAssign(VectorNodeHandle* destination, VectorNodeHandle* source)
        {
        }
    }
}
