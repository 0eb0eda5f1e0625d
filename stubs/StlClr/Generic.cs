// Stand-in for Microsoft.VisualC.STLCLR (Microsoft's STL/CLR assembly, not on Mono): the iterator
// and container interfaces that CalStbCLI's iterators and tree nodes implement or call.
namespace Microsoft.VisualC.StlClr.Generic
{
	internal interface IBaseIterator<TValue>
	{
		int get_bias();
		object get_node();
		bool valid();
		object container();
		void next();
	}

	internal interface IInputIterator<TValue> : IBaseIterator<TValue>
	{
		bool equal_to(IInputIterator<TValue> _Right);
		ref TValue get_cref();
	}

	internal interface IOutputIterator<TValue> : IBaseIterator<TValue>
	{
		ref TValue get_ref();
	}

	internal interface IBidirectionalIterator<TValue> : IInputIterator<TValue>, IOutputIterator<TValue>
	{
		void prev();
	}

	internal interface IRandomAccessIterator<TValue> : IBidirectionalIterator<TValue>
	{
		int move(int _Offset);
		int distance(IRandomAccessIterator<TValue> _Right);
		bool less_than(IRandomAccessIterator<TValue> _Right);
	}

	/// <summary>
	/// A container that a tree node belongs to; its head node points to it.
	/// </summary>
	internal interface IBidirectionalContainer<TValue>
	{
	}

	internal interface IRandomAccessContainer<TValue>
	{
		ref TValue at(int _Pos);
	}

	internal interface INode<TValue>
	{
		IBidirectionalContainer<TValue> container();
		bool is_head();
		INode<TValue> next_node();
		INode<TValue> prev_node();
		ref TValue _Value { get; }
	}

	/// <summary>
	/// Iterator over any tree, holding the node it designates.
	/// </summary>
	internal class ContainerBidirectionalIterator<TValue>
	{
		private readonly INode<TValue> m_hNode;

		public ContainerBidirectionalIterator(INode<TValue> _Node)
		{
			m_hNode = _Node;
		}

		public object get_node()
		{
			return m_hNode;
		}
	}

	/// <summary>
	/// Iterator over any random-access container, holding the container and an offset.
	/// </summary>
	internal class ContainerRandomAccessIterator<TValue>
	{
		private readonly IRandomAccessContainer<TValue> m_hCont;
		private readonly int m_nOffset;

		public ContainerRandomAccessIterator(IRandomAccessContainer<TValue> _Cont, int _Offset)
		{
			m_hCont = _Cont;
			m_nOffset = _Offset;
		}

		public object container()
		{
			return m_hCont;
		}

		public int get_bias()
		{
			return m_nOffset;
		}
	}
}
