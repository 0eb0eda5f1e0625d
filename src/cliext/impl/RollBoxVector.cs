namespace cliext.impl
{
	/// <summary>
	/// Varying size array of roll box values.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	internal class RollBoxVector : VectorBase,
		System.Collections.Generic.ICollection<CCalStbSecRollBoxCLI>,
		System.Collections.Generic.IEnumerable<CCalStbSecRollBoxCLI>,
		System.Collections.Generic.IList<CCalStbSecRollBoxCLI>
	{
		public RollBoxVector(RollBoxVector _Right)
			: base(_Right)
		{	// construct vector by copying _Right
		}

		// ICollection<value_type> INTERFACE
		int System.Collections.Generic.ICollection<CCalStbSecRollBoxCLI>.Count
		{
			get
			{	// count elements
				return _Mysize;
			}
		}

		bool System.Collections.Generic.ICollection<CCalStbSecRollBoxCLI>.IsReadOnly
		{
			get
			{	// always false
				return false;
			}
		}

		/// <summary>
		/// Copies element _Idx to _Dest[_Idx + _First], walking from the last element down; _Dest
		/// needs room for _Mysize slots from _First.
		/// </summary>
		void System.Collections.Generic.ICollection<CCalStbSecRollBoxCLI>.CopyTo(CCalStbSecRollBoxCLI[] _Dest, int _First)
		{	// copy to ICollection
			for (int _Idx = _Mysize - 1; _Idx >= 0; --_Idx)
			{
				_Dest[_Idx + _First] = at(_Idx);
			}
		}

		// IEnumerable<value_type> INTERFACE
		System.Collections.Generic.IEnumerator<CCalStbSecRollBoxCLI> System.Collections.Generic.IEnumerable<CCalStbSecRollBoxCLI>.GetEnumerator()
		{	// return enumerator for collection
			// Enumeration starts at position zero.
			return new Microsoft.VisualC.StlClr.VectorEnumerator<CCalStbSecRollBoxCLI>(this, 0);
		}

		// ICollection<value_type> MEMBERS
		void System.Collections.Generic.ICollection<CCalStbSecRollBoxCLI>.Add(CCalStbSecRollBoxCLI _Val)
		{	// insert an element at end
			// Inserting at position _Mysize appends after the last element.
			insert_n(_Mysize, 1, _Val);
		}

		void System.Collections.Generic.ICollection<CCalStbSecRollBoxCLI>.Clear()
		{	// erase all elements
			// Erases the whole range [0, _Mysize), leaving the count at zero.
			erase_n(0, _Mysize);
		}

		bool System.Collections.Generic.ICollection<CCalStbSecRollBoxCLI>.Contains(CCalStbSecRollBoxCLI _Val)
		{	// return true if the _Val is found
			for (int _Idx = 0; _Idx != _Mysize; ++_Idx)
			{
				// Equals is called on _Val, so its own override decides what counts as a match.
				if (_Val.Equals(at(_Idx)))
				{
					return true;
				}
			}
			return false;
		}

		bool System.Collections.Generic.ICollection<CCalStbSecRollBoxCLI>.Remove(CCalStbSecRollBoxCLI _Val)
		{	// erase the first occurrence of _Val
			for (int _Idx = 0; _Idx != _Mysize; ++_Idx)
			{
				if (_Val.Equals(at(_Idx)))
				{
					// The second argument is an end position, so the range [_Idx, _Idx + 1) erases
					// exactly one element and only the first match is removed.
					erase_n(_Idx, _Idx + 1);
					return true;
				}
			}
			return false;
		}

		// IList<value_type> INTERFACE
		int System.Collections.Generic.IList<CCalStbSecRollBoxCLI>.IndexOf(CCalStbSecRollBoxCLI _Val)
		{	// find index of first match with _Val
			for (int _Idx = 0; _Idx < _Mysize; ++_Idx)
			{
				// Matches by reference identity only, unlike Contains and Remove, which call
				// Equals, so an equal but distinct record yields -1 here.
				if (ReferenceEquals(at(_Idx), _Val))
				{
					return _Idx;
				}
			}
			return -1;
		}

		void System.Collections.Generic.IList<CCalStbSecRollBoxCLI>.Insert(int _Idx, CCalStbSecRollBoxCLI _Val)
		{	// insert _Val at _Idx
			// An index equal to the current count appends at the end.
			insert_n(_Idx, 1, _Val);
		}

		void System.Collections.Generic.IList<CCalStbSecRollBoxCLI>.RemoveAt(int _Idx)
		{	// remove element at _Idx
			// Removes the half-open range [_Idx, _Idx + 1), a single element.
			erase_n(_Idx, _Idx + 1);
		}

		public RollBoxVector()
		{	// construct empty vector
		}

		[System.Runtime.CompilerServices.SpecialName]
		public RollBoxVector op_Assign(RollBoxVector _Right)
		{	// assign by copying _Right
			// Returns this so assignments can be chained.
			base.op_Assign(_Right);
			return this;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public Microsoft.VisualC.StlClr.IVector<CCalStbSecRollBoxCLI> op_Implicit()
		{	// convert to interface
			return this;
		}
	}

	/// <summary>
	/// Roll box vector sequence.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	internal class RollBoxSequence : RollBoxVector
	{
		public RollBoxSequence(RollBoxSequence _Right)
			: base(_Right)
		{	// construct by copying _Right
		}

		public RollBoxSequence()
		{	// construct empty sequence
		}

		[System.Runtime.CompilerServices.SpecialName]
		public RollBoxSequence op_Assign(RollBoxSequence _Right)
		{	// assign by copying _Right
			// Returns this so assignments can be chained.
			base.op_Assign(_Right);
			return this;
		}
	}
}
