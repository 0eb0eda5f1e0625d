using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.VisualC.StlClr;

namespace cliext
{
	/// <summary>
	/// Varying size array of handles or values. The wrappers' containers are named classes over it.
	/// </summary>
	internal class vector<TValue> : IVector<TValue>, IEnumerable<TValue>, IDisposable
	{
	internal TValue[] _Myarray = new TValue[0];	// the stored elements, _Mysize of them in use
	internal int _Mysize;	// number of elements

	public vector()
		{	// construct empty vector
		}

	public vector(vector<TValue> _Right)
		{	// construct by copying _Right
		op_Assign(_Right);
		}

	[SpecialName]
	public vector<TValue> op_Assign(vector<TValue> _Right)
		{	// assign by copying _Right
		_Myarray = new TValue[_Right._Mysize];
		Array.Copy(_Right._Myarray, _Myarray, _Right._Mysize);
		_Mysize = _Right._Mysize;
		return (this);
		}

	public virtual object Clone()
		{	// make a copy of this vector
		return (new vector<TValue>(this)); }

	/// <summary>
	/// Refers to the element itself, so a write through it changes the vector.
	/// </summary>
	public ref TValue at(int _Pos)
		{	// subscript with checking
		if (_Pos < 0 || _Mysize <= _Pos)
			throw new ArgumentOutOfRangeException("_Pos");
		return ref _Myarray[_Pos];
		}

	public TValue this[int _Pos]
		{	// subscript
		get { return (at(_Pos)); }
		set { at(_Pos) = value; }
		}

	public int size()
		{	// return length of sequence
		return (_Mysize); }

	public void push_back(TValue _Val)
		{	// insert element at end
		insert_n(_Mysize, 1, _Val);
		}

	/// <summary>
	/// Inserts _Count copies of _Val before position _Where (0.._Mysize).
	/// </summary>
	public void insert_n(int _Where, int _Count, TValue _Val)
		{	// insert _Count * _Val at _Where
		if (_Where < 0 || _Mysize < _Where || _Count < 0)
			throw new ArgumentOutOfRangeException("_Where");
		if (_Myarray.Length < _Mysize + _Count)
			Array.Resize(ref _Myarray, Math.Max(_Mysize + _Count, 2 * _Myarray.Length));
		Array.Copy(_Myarray, _Where, _Myarray, _Where + _Count, _Mysize - _Where);
		for (int _Idx = 0; _Idx < _Count; ++_Idx)
			_Myarray[_Where + _Idx] = _Val;
		_Mysize += _Count;
		}

	/// <summary>
	/// Erases the half-open range [_First, _Last).
	/// </summary>
	public void erase_n(int _First, int _Last)
		{	// erase [_First, _Last)
		if (_First < 0 || _Last < _First || _Mysize < _Last)
			throw new ArgumentOutOfRangeException("_First");
		Array.Copy(_Myarray, _Last, _Myarray, _First, _Mysize - _Last);
		Array.Clear(_Myarray, _Mysize - (_Last - _First), _Last - _First);
		_Mysize -= _Last - _First;
		}

	public IEnumerator<TValue> GetEnumerator()
		{	// return enumerator from the first element
		return (new VectorEnumerator<TValue>(this, 0)); }

	IEnumerator IEnumerable.GetEnumerator()
		{	// return enumerator from the first element
		return (GetEnumerator()); }

	/// <summary>
	/// Empties the vector; the elements themselves are not disposed, and a second call does nothing.
	/// </summary>
	public void Dispose()
		{	// destroy the controlled sequence
		erase_n(0, _Mysize);
		}
	}

	internal class list<TValue> : vector<TValue> { }	// plate poses
	internal class BaseVector : vector<CCalStbBaseCLI> { }
	internal class ColumnVector : vector<IntPtr> { }
	internal class CoordVector : vector<IntPtr> { }
	internal class NodeidVector : vector<int> { }
	internal class GirderVector : vector<IntPtr> { }
	internal class XAxisVector : vector<IntPtr> { }
	internal class YAxisVector : vector<IntPtr> { }
	internal class DrawingAxisVector : vector<IntPtr> { }
	internal class RollHandle : vector<IntPtr> { }
	internal class BuildHandle : vector<IntPtr> { }
	internal class BuildBoxHandle : vector<IntPtr> { }
	internal class PipeHandle : vector<IntPtr> { }
	internal class RollTHandle : vector<IntPtr> { }
	internal class RollCHandle : vector<IntPtr> { }
	internal class RollLHandle : vector<IntPtr> { }
	internal class RollLipCHandle : vector<IntPtr> { }
	internal class RollFBHandle : vector<IntPtr> { }
	internal class RollBarHandle : vector<IntPtr> { }

	/// <summary>
	/// Map of node handles by id, ordered by the key comparison of OrderedMap.
	/// </summary>
	internal class NodeMap : cliext.impl.OrderedMap, IDisposable
	{
	public void Dispose()
		{	// nothing is held
		}
	}
}

namespace cliext.impl
{
	internal class JointVector : vector<CCalStbJointCLI> { }	// iterated by VectorIterator
	internal class PlateVector : vector<CCalStbPlateCLI> { }	// iterated by PlateVectorIterator

	internal class VectorBase : vector<CCalStbSecRollBoxCLI>
	{
	public VectorBase() { }
	public VectorBase(VectorBase _Right) : base(_Right) { }
	}

	internal class RollLightVectorBase : vector<CCalStbSecRollLightCCLI>
	{
	public RollLightVectorBase() { }
	public RollLightVectorBase(RollLightVectorBase _Right) : base(_Right) { }
	}
}

internal class BracesHandle : cliext.vector<IntPtr> { }
internal class StoryVector : cliext.vector<CCalStbStoryCLI> { }
internal class PostVector : cliext.vector<IntPtr> { }
