// Stand-in for Microsoft.VisualC.STLCLR (Microsoft's STL/CLR assembly, not on Mono): only the
// types and members that CalStbCLI's own containers implement or call, written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.VisualC.StlClr.Generic;

namespace Microsoft.VisualC.StlClr
{
	/// <summary>
	/// Two values held together, as a map stores its key and mapped value.
	/// </summary>
	internal class GenericPair<TValue1, TValue2>
	{
		public TValue1 first;
		public TValue2 second;
	}

	internal delegate TResult BinaryDelegate<TFirstArgument, TSecondArgument, TResult>(
		TFirstArgument _Left, TSecondArgument _Right);

	/// <summary>
	/// A vector as its enumerator sees it: a size and a reference to each element.
	/// </summary>
	internal interface IVector<TValue> : IRandomAccessContainer<TValue>
	{
		int size();
	}

	/// <summary>
	/// Walks a vector from position _First to its current end.
	/// </summary>
	internal class VectorEnumerator<TValue> : IEnumerator<TValue>
	{
		private readonly IVector<TValue> m_hCont;
		private readonly int m_nFirst;
		private int m_nPos;

		public VectorEnumerator(IVector<TValue> _Cont, int _First)
		{
			m_hCont = _Cont;
			m_nFirst = _First;
			m_nPos = _First - 1;
		}

		public bool MoveNext()
		{
			if (m_nPos + 1 < m_hCont.size())
			{
				++m_nPos;
				return true;
			}
			m_nPos = m_hCont.size();
			return false;
		}

		// at() rejects a position before the first element or past the last.
		public TValue Current { get { return m_hCont.at(m_nPos); } }

		object IEnumerator.Current { get { return Current; } }

		public void Reset() { m_nPos = m_nFirst - 1; }

		public void Dispose() { }
	}

	/// <summary>
	/// Walks a tree from node _First in key order until it reaches the head node.
	/// </summary>
	internal class TreeEnumerator<TKey, TValue> : IEnumerator<TValue>
	{
		private readonly INode<TValue> m_hFirst;
		private INode<TValue> m_hNode;

		public TreeEnumerator(INode<TValue> _First)
		{
			m_hFirst = _First;
		}

		public bool MoveNext()
		{
			if (m_hNode == null)
				m_hNode = m_hFirst;
			else if (!m_hNode.is_head())
				m_hNode = m_hNode.next_node();
			return !m_hNode.is_head();
		}

		// The head node's _Value throws, so Current past the end is refused.
		public TValue Current { get { return m_hNode._Value; } }

		object IEnumerator.Current { get { return Current; } }

		public void Reset() { m_hNode = null; }

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing) { }
	}
}
