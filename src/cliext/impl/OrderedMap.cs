/*
 * Holds the key comparison for a map from int ids to node wrappers: key_comp hands out the int
 * comparer, and value_comp wraps it so that two id and node pairs are compared by their ids alone,
 * never by their node handles.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC.StlClr;

namespace cliext.impl
{
	// base class for map key comparison
	internal class OrderedMap
	{
		internal BinaryDelegate<int, int, bool> comp;
		internal bool _Multi;

		public OrderedMap(BinaryDelegate<int, int, bool> _Pred)
		{
			comp = _Pred;
			_Multi = false;
		}

		public BinaryDelegate<int, int, bool> key_comp()
		{
			return comp;
		}

		public BinaryDelegate<GenericPair<int, CCalStbNodeCLI>, GenericPair<int, CCalStbNodeCLI>, bool> value_comp()
		{
			return new BinaryDelegate<GenericPair<int, CCalStbNodeCLI>, GenericPair<int, CCalStbNodeCLI>, bool>(_Value_compare);
		}

		public static int get_key(ref GenericPair<int, CCalStbNodeCLI> _Val)
		{
			return _Val.first;
		}

		public static void unmake_value(ref GenericPair<int, CCalStbNodeCLI> _Val)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool _Value_compare(GenericPair<int, CCalStbNodeCLI> _Left, GenericPair<int, CCalStbNodeCLI> _Right)
		{
			// Only the keys reach the comparer, so for the pairs (3, a) and (5, b) the result is
			// comp(3, 5).
			return comp.Invoke(_Left.first, _Right.first);
		}

		public OrderedMap()
		{
			comp = new BinaryDelegate<int, int, bool>(Module1.eib);
			_Multi = false;
		}
	}
}
