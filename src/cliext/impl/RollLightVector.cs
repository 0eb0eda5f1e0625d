using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualC.StlClr;

namespace cliext.impl
{
	/// <summary>
	/// List of rolled light steel sections exposed through the .NET collection interfaces; storage
	/// and size live in the RollLightVectorBase class.
	/// </summary>
	[DefaultMember("Item")]
	internal class RollLightVector
		: RollLightVectorBase, ICollection<CCalStbSecRollLightCCLI>,
			IEnumerable<CCalStbSecRollLightCCLI>,
			IList<CCalStbSecRollLightCCLI>
	{
	public RollLightVector(RollLightVector _Right)
		: base(_Right)
		{	// construct by copying _Right
		}

	int ICollection<CCalStbSecRollLightCCLI>.Count {
		get
			{	// get size
			return (this._Mysize); }}

	bool ICollection<CCalStbSecRollLightCCLI>.IsReadOnly {
		get
			{
			return false; }}

	/// <summary>
	/// Copies from the last index down to zero, so element i lands at _Dest[_First + i]; with 3
	/// elements and _First 2, slots 2..4 are filled.
	/// </summary>
	void ICollection<CCalStbSecRollLightCCLI>.CopyTo(CCalStbSecRollLightCCLI[] _Dest, int _First)
		{	// copy controlled sequence to array
		for (int _Idx = this._Mysize; 0 <= --_Idx; )
			{	// copy one element
			CCalStbSecRollLightCCLI _Tmp = this.at(_Idx);
			_Dest[_Idx + _First] = _Tmp;
			}
		}

	/// <summary>
	/// The enumerator starts at index 0 and walks the list through its IVector view.
	/// </summary>
	IEnumerator<CCalStbSecRollLightCCLI> IEnumerable<CCalStbSecRollLightCCLI>.GetEnumerator()
		{	// return enumerator
		return (new VectorEnumerator<CCalStbSecRollLightCCLI>(
			(IVector<CCalStbSecRollLightCCLI>)this, 0)); }

	/// <summary>
	/// Appends by inserting one copy of _Val at index _Mysize, the current end.
	/// </summary>
	void ICollection<CCalStbSecRollLightCCLI>.Add(CCalStbSecRollLightCCLI _Val)
		{	// add an isolated element
		this.insert_n(this._Mysize, 1, _Val);
		}

	void ICollection<CCalStbSecRollLightCCLI>.Clear()
		{	// erase all
		this.erase_n(0, this._Mysize);
		}

	/// <summary>
	/// Matching calls _Val.Equals on each element, so _Val must not be null here.
	/// </summary>
	bool ICollection<CCalStbSecRollLightCCLI>.Contains(CCalStbSecRollLightCCLI _Val)
		{	// find an element
		for (int _Idx = 0; _Idx != this._Mysize; ++_Idx)
			{	// check next element
			CCalStbSecRollLightCCLI _Tmp = this.at(_Idx);
			if (_Val.Equals((object)_Tmp))
				{	// element found
				return (true); }}
		return (false);
		}

	/// <summary>
	/// Only the first element that matches is erased; later duplicates stay in the list.
	/// </summary>
	bool ICollection<CCalStbSecRollLightCCLI>.Remove(CCalStbSecRollLightCCLI _Val)
		{	// erase specific element
		// The bound is size() rather than _Mysize, but the scan goes in the same index order as
		// Contains.
		for (int _Idx = 0; _Idx != this.size(); ++_Idx)
			{	// test each element
			CCalStbSecRollLightCCLI _Tmp = this.at(_Idx);
			if (_Val.Equals((object)_Tmp))
				{	// found, erase it and return
				this.erase_n(_Idx, _Idx + 1);
				return (true); }}
		return (false);
		}

	/// <summary>
	/// Unlike Contains and Remove, IndexOf compares references, so an equal but distinct object is
	/// not found and the result is -1.
	/// </summary>
	int IList<CCalStbSecRollLightCCLI>.IndexOf(CCalStbSecRollLightCCLI _Val)
		{	// find an element
		for (int _Idx = 0; _Idx < this._Mysize; ++_Idx)
			{	// check next element
			CCalStbSecRollLightCCLI _Tmp = this.at(_Idx);
			if ((object)_Val == (object)_Tmp)
				{	// element found
				return (_Idx); }}	// not found
		return (-1);
		}

	void IList<CCalStbSecRollLightCCLI>.Insert(int _Idx, CCalStbSecRollLightCCLI _Val)
		{	// insert an isolated element
		this.insert_n(_Idx, 1, _Val);
		}

	void IList<CCalStbSecRollLightCCLI>.RemoveAt(int _Idx)
		{	// erase an element
		this.erase_n(_Idx, _Idx + 1);
		}

	/// <summary>
	/// Starts with an empty list.
	/// </summary>
	public RollLightVector()
		{	// empty constructor
		}

	[SpecialName]
	public RollLightVector op_Assign(RollLightVector _Right)
		{	// assign by copying _Right
		base.op_Assign(_Right);
		return (this);
		}

	/// <summary>
	/// Exposes this list as IVector without making a copy.
	/// </summary>
	[SpecialName]
	public IVector<CCalStbSecRollLightCCLI> op_Implicit()
		{	// return this as IVector<value_type>
		return (this); }
	}

}
