/*
 * Walks a plate vector by holding a container reference and an integer offset instead of a node,
 * so get_node is always null and iterator identity comes down to container reference plus offset.
 * Advance, Retreat and Shift accept any new offset from 0 through the container size inclusive, so
 * the one-past-the-end position counts as valid, and they throw InvalidOperationException
 * otherwise. Comparisons and distance throw ArgumentException unless both iterators report the
 * same container object. The explicit interface members forward to the public methods, except
 * get_ref, which throws.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC.StlClr.Generic;

namespace cliext
{
	// random-access iterator over plate storage
	internal struct PlateVectorIterator : IRandomAccessIterator<CCalStbPlateCLI>
	{
		/// <summary>
		/// A null container makes valid return false and makes every comparison throw
		/// ArgumentException.
		/// </summary>
		internal cliext.impl.PlateVector _Mycont;
		internal int _Myoffset;

		// construct with {container, offset}
		public PlateVectorIterator(cliext.impl.PlateVector _Cont, int _Offset)
		{
			_Mycont = _Cont;
			_Myoffset = _Offset;
		}

		public int get_bias()
		{
			return _Myoffset;
		}

		public object get_node()
		{
			return null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool valid()
		{
			cliext.impl.PlateVector cont = _Mycont;
			// An offset equal to _Mysize is accepted because it marks the end position, one past
			// the last element.
			return cont != null && 0 <= _Myoffset && _Myoffset <= cont._Mysize;
		}

		public object container()
		{
			return _Mycont;
		}

		public void Advance()
		{
			int offset = _Myoffset + 1;
			// The range check runs before the assignment, so a failed move leaves the offset
			// unchanged: with size 3 and offset 3, Advance computes 4, throws, and the offset
			// stays at 3.
			if (!(0 <= offset && offset <= _Mycont._Mysize))
				throw new InvalidOperationException();
			_Myoffset = offset;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool equal_to(IInputIterator<CCalStbPlateCLI> _Right)
		{
			cliext.impl.PlateVector cont = _Mycont;
			if (cont != null && (object)cont == _Right.container())
				return _Myoffset == _Right.get_bias() && null == _Right.get_node();
			throw new ArgumentException();
		}

		public ref CCalStbPlateCLI get_cref()
		{
			return ref _Mycont.at(_Myoffset);
		}

		public void Retreat()
		{
			int offset = _Myoffset - 1;
			if (!(0 <= offset && offset <= _Mycont._Mysize))
				throw new InvalidOperationException();
			_Myoffset = offset;
		}

		public int Shift(int _Offset)
		{
			int offset = _Myoffset + _Offset;
			if (!(0 <= offset && offset <= _Mycont._Mysize))
				throw new InvalidOperationException();
			_Myoffset = offset;
			return offset;
		}

		public int distance(IRandomAccessIterator<CCalStbPlateCLI> _Right)
		{
			cliext.impl.PlateVector cont = _Mycont;
			if (cont != null && (object)cont == _Right.container())
				return _Myoffset - _Right.get_bias();
			throw new ArgumentException();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool less_than(IRandomAccessIterator<CCalStbPlateCLI> _Right)
		{
			cliext.impl.PlateVector cont = _Mycont;
			if (cont != null && (object)cont == _Right.container())
				return _Myoffset < _Right.get_bias();
			throw new ArgumentException();
		}

		public static ref CCalStbPlateCLI op_PointerDereference(ref PlateVectorIterator _Left)
		{
			return ref _Left._Mycont.at(_Left._Myoffset);
		}

		public static PlateVectorIterator op_Addition(ref PlateVectorIterator _Left, int _Right)
		{
			// Copying the struct means the shift changes only tmp, so _Left keeps its position.
			PlateVectorIterator tmp = _Left;
			tmp.Shift(_Right);
			return tmp;
		}

		public ref CCalStbPlateCLI this[int _Pos]
		{
			get
			{
				// Indexing works on a copy and never moves this iterator. A position that leaves
				// the 0 to size range throws from Shift before at is called.
				PlateVectorIterator tmp = this;
				tmp.Shift(_Pos);
				return ref tmp._Mycont.at(tmp._Myoffset);
			}
		}

		int IBaseIterator<CCalStbPlateCLI>.get_bias()
		{
			return _Myoffset;
		}

		object IBaseIterator<CCalStbPlateCLI>.get_node()
		{
			return null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IBaseIterator<CCalStbPlateCLI>.valid()
		{
			return valid();
		}

		object IBaseIterator<CCalStbPlateCLI>.container()
		{
			return _Mycont;
		}

		void IBaseIterator<CCalStbPlateCLI>.next()
		{
			Advance();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IInputIterator<CCalStbPlateCLI>.equal_to(IInputIterator<CCalStbPlateCLI> _Right)
		{
			return equal_to(_Right);
		}

		ref CCalStbPlateCLI IInputIterator<CCalStbPlateCLI>.get_cref()
		{
			return ref _Mycont.at(_Myoffset);
		}

		ref CCalStbPlateCLI IOutputIterator<CCalStbPlateCLI>.get_ref()
		{
			// Writes through the output-iterator interface are refused. Elements are reached
			// through get_cref or dereference instead.
			throw new InvalidOperationException();
		}

		void IBidirectionalIterator<CCalStbPlateCLI>.prev()
		{
			Retreat();
		}

		int IRandomAccessIterator<CCalStbPlateCLI>.move(int _Offset)
		{
			return Shift(_Offset);
		}

		int IRandomAccessIterator<CCalStbPlateCLI>.distance(IRandomAccessIterator<CCalStbPlateCLI> _Right)
		{
			return distance(_Right);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IRandomAccessIterator<CCalStbPlateCLI>.less_than(IRandomAccessIterator<CCalStbPlateCLI> _Right)
		{
			return less_than(_Right);
		}
	}
}
