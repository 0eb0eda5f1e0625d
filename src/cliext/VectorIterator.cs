/*
 * Provides two random-access iterator structs over a cliext.impl.JointVector of CCalStbJointCLI,
 * implementing the STL/CLR generic iterator interfaces. Each iterator is only a container
 * reference plus an integer offset. Every move checks the new offset against the container's
 * current _Mysize and throws InvalidOperationException outside 0.._Mysize, where _Mysize is the
 * one-past-end position. Comparisons and distances require both iterators to share one container
 * and throw ArgumentException otherwise. Element access returns a ref from the container's at
 * method, and VectorConstIterator differs mainly in throwing from get_ref through IOutputIterator.
 */
using System;
using System.Runtime.InteropServices;

namespace cliext
{
	// STRUCT JointValueMarshaler
	internal class JointValueMarshaler
	{
		/// <summary>
		/// Returns the passed reference unchanged, so the caller and the container share one
		/// CCalStbJointCLI object rather than copies.
		/// </summary>
		static public CCalStbJointCLI make_value( ref CCalStbJointCLI _Val )
		{
			return ( _Val );
		}
		/// <summary>
		/// Does nothing, so no cleanup of the joint object happens on this path.
		/// </summary>
		static public void unmake_value( ref CCalStbJointCLI d ) {}
	}

	// STRUCT VectorIterator
	internal struct VectorIterator
		: Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI>
	{
	/// <summary>
	/// These two fields are the whole state. Because this is a struct, copies move independently,
	/// which the indexer and op_Addition rely on when they move a copy instead of this iterator.
	/// </summary>
	internal cliext.impl.JointVector _Mycont;
	internal int _Myoffset;

	 /// <summary>
	 /// Takes the container and bias from a generic iterator, so the cast throws if that container
	 /// is not a JointVector.
	 /// </summary>
	 public VectorIterator( Microsoft.VisualC.StlClr.Generic.ContainerRandomAccessIterator<CCalStbJointCLI> _Right )
		{	// construct from ContainerRandomAccessIterator
		_Mycont = ( cliext.impl.JointVector ) _Right.container();
		_Myoffset = _Right.get_bias();
		}

	 /// <summary>
	 /// Performs no check here. A null container causes a NullReferenceException in the first next,
	 /// prev or move call, while valid simply returns false.
	 /// </summary>
	 public VectorIterator( cliext.impl.JointVector _Cont, int _Offset )
		{	// construct from container and offset
		_Mycont = _Cont;
		_Myoffset = _Offset;
		}

	 /// <summary>
	 /// Writes into d rather than returning a value. It builds a generic iterator over the same
	 /// container and offset, so both then designate the same position.
	 /// </summary>
	 public void op_Implicit( ref Microsoft.VisualC.StlClr.Generic.ContainerRandomAccessIterator<CCalStbJointCLI> d )
		{	// construct one from other
		d = new Microsoft.VisualC.StlClr.Generic.ContainerRandomAccessIterator<CCalStbJointCLI>(
			( Microsoft.VisualC.StlClr.Generic.IRandomAccessContainer<CCalStbJointCLI> ) _Mycont, _Myoffset );
		}

	 int Microsoft.VisualC.StlClr.Generic.IBaseIterator<CCalStbJointCLI>.get_bias()
		 { return ( _Myoffset ); }

	 public int get_bias()
		 { return ( _Myoffset ); }

	 object Microsoft.VisualC.StlClr.Generic.IBaseIterator<CCalStbJointCLI>.get_node()
		 { return ( null ); }

	 /// <summary>
	 /// Always null, since a vector position has no node. equal_to relies on this and treats any
	 /// other iterator that reports a node as unequal.
	 /// </summary>
	 public object get_node()
		 { return ( null ); }

	 [return: MarshalAs( UnmanagedType.U1 )]
	 bool Microsoft.VisualC.StlClr.Generic.IBaseIterator<CCalStbJointCLI>.valid()
		 { return ( valid() ); }

	 [return: MarshalAs( UnmanagedType.U1 )]
	 public bool valid()
		 {	// test if iterator designates an element
		cliext.impl.JointVector t = _Mycont;
		return ( t != null && 0 <= _Myoffset && _Myoffset <= t._Mysize );
		}

	 object Microsoft.VisualC.StlClr.Generic.IBaseIterator<CCalStbJointCLI>.container()
		 { return ( _Mycont ); }

	 public object container()
		 { return ( _Mycont ); }

	 void Microsoft.VisualC.StlClr.Generic.IBaseIterator<CCalStbJointCLI>.next()
		 { next(); }

	 /// <summary>
	 /// Moving past the end throws instead of clamping. At offset _Mysize the new offset is _Mysize
	 /// + 1, the check fails, and _Myoffset stays unchanged.
	 /// </summary>
	 public void next()
		 {	// increment
		int _Newoff = _Myoffset + 1;
		if ( 0 <= _Newoff && _Newoff <= _Mycont._Mysize )
			_Myoffset = _Newoff;
		else
			throw new System.InvalidOperationException();
		}

	 [return: MarshalAs( UnmanagedType.U1 )]
	 bool Microsoft.VisualC.StlClr.Generic.IInputIterator<CCalStbJointCLI>.equal_to(
		Microsoft.VisualC.StlClr.Generic.IInputIterator<CCalStbJointCLI> _Right )
		 { return ( equal_to( _Right ) ); }

	 [return: MarshalAs( UnmanagedType.U1 )]
	 public bool equal_to( Microsoft.VisualC.StlClr.Generic.IInputIterator<CCalStbJointCLI> _Right )
		 {	// test for iterator equality
		if ( _Mycont != null && ( object ) _Mycont == _Right.container() )
			return ( _Myoffset == _Right.get_bias() && _Right.get_node() == null );
		else
			throw new System.ArgumentException();
		}

	 ref CCalStbJointCLI Microsoft.VisualC.StlClr.Generic.IInputIterator<CCalStbJointCLI>.get_cref()
		 {	// return designated value
		return ref _Mycont.at( _Myoffset );
		}

	 ref CCalStbJointCLI Microsoft.VisualC.StlClr.Generic.IOutputIterator<CCalStbJointCLI>.get_ref()
		 {	// return designated value
		return ref _Mycont.at( _Myoffset );
		}

	 /// <summary>
	 /// Works on a copy so this iterator stays put. With offset 2, this[1] moves the copy to 3 and
	 /// reads at(3); a _Pos that would go below 0 or past _Mysize throws from move.
	 /// </summary>
	 public CCalStbJointCLI this[int _Pos]
		 {	// subscript with offset
		 get
			 {
			VectorIterator _Tmp = this;
			_Tmp.move( _Pos );
			return ( _Tmp._Mycont.at( _Tmp._Myoffset ) );
			 }

		 // Assigns through the ref returned by at, so the container slot itself is replaced.
		 set
			 {
			VectorIterator _Tmp = this;
			_Tmp.move( _Pos );
			_Tmp._Mycont.at( _Tmp._Myoffset ) = value;
			 }

		 }

	 /// <summary>
	 /// get_cref and get_ref are identical here, and both hand back a writable ref to the container
	 /// slot.
	 /// </summary>
	 public ref CCalStbJointCLI get_cref()
		 {	// return designated value
		return ref _Mycont.at( _Myoffset );
		}

	 public ref CCalStbJointCLI get_ref()
		 {	// return designated value
		return ref _Mycont.at( _Myoffset );
		}

	 void Microsoft.VisualC.StlClr.Generic.IBidirectionalIterator<CCalStbJointCLI>.prev()
		 { prev(); }

	 /// <summary>
	 /// Stepping back from offset 0 gives -1, which fails the check and throws. Stepping back from
	 /// _Mysize lands on the last element.
	 /// </summary>
	 public void prev()
		 {	// decrement
		int _Newoff = _Myoffset - 1;
		if ( 0 <= _Newoff && _Newoff <= _Mycont._Mysize )
			_Myoffset = _Newoff;
		else
			throw new System.InvalidOperationException();
		}

	 int Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI>.move( int _Offset )
		 { return ( move( _Offset ) ); }

	 /// <summary>
	 /// Checks the target before changing anything, so a failed move leaves the offset as it was,
	 /// and a successful one returns the new offset. For example, with offset 1 and _Mysize 4,
	 /// move(3) returns 4 (the end), but move(4) would reach 5 and throw.
	 /// </summary>
	 public int move( int _Offset )
		 {	// increment by integer
		int _Newoff = _Myoffset + _Offset;
		if ( 0 <= _Newoff && _Newoff <= _Mycont._Mysize )
			return ( _Myoffset = _Newoff );
		else
			throw new System.InvalidOperationException();
		}

	 int Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI>.distance(
		Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI> _Right )
		 { return ( distance( _Right ) ); }

	 /// <summary>
	 /// Returns this offset minus the other's, so the result is negative when this iterator is
	 /// earlier. Offsets 5 and 2 give 3 in one direction and -3 in the other.
	 /// </summary>
	 public int distance( Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI> _Right )
		 {	// return difference of iterators
		if ( _Mycont != null && ( object ) _Mycont == _Right.container() )
			return ( _Myoffset - _Right.get_bias() );
		else
			throw new System.ArgumentException();
		}

	 [return: MarshalAs( UnmanagedType.U1 )]
	 bool Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI>.less_than(
		Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI> _Right )
		 { return ( less_than( _Right ) ); }

	 [return: MarshalAs( UnmanagedType.U1 )]
	 public bool less_than( Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI> _Right )
		 {	// test if this < _Right
		if ( _Mycont != null && ( object ) _Mycont == _Right.container() )
			return ( _Myoffset < _Right.get_bias() );
		else
			throw new System.ArgumentException();
		}

	 /// <summary>
	 /// Static form of get_ref that takes the iterator by ref and returns the container slot
	 /// itself.
	 /// </summary>
	 public static ref CCalStbJointCLI op_PointerDereference( ref VectorIterator _Left )
		 {	// return designated value
		return ref _Left._Mycont.at( _Left._Myoffset );
		}

	 /// <summary>
	 /// Copies _Left before moving, so _Left is unchanged. An out-of-range sum throws and no
	 /// iterator is returned.
	 /// </summary>
	 public static VectorIterator op_Addition( ref VectorIterator _Left, int _Right )
		 {	// return this + integer
		VectorIterator _Tmp = _Left;
		_Tmp.move( _Right );
		return ( _Tmp );
		}
	};

	// STRUCT VectorConstIterator
	internal struct VectorConstIterator
		: Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI>
	{
	/// <summary>
	/// Same state and range rules as VectorIterator, but this struct has no constructor from a
	/// generic iterator and no op_Implicit.
	/// </summary>
	internal cliext.impl.JointVector _Mycont;
	internal int _Myoffset;

	 public VectorConstIterator( cliext.impl.JointVector _Cont, int _Offset )
		{	// construct from container and offset
		_Mycont = _Cont;
		_Myoffset = _Offset;
		}

	 int Microsoft.VisualC.StlClr.Generic.IBaseIterator<CCalStbJointCLI>.get_bias()
		 { return ( _Myoffset ); }

	 public int get_bias()
		 { return ( _Myoffset ); }

	 object Microsoft.VisualC.StlClr.Generic.IBaseIterator<CCalStbJointCLI>.get_node()
		 { return ( null ); }

	 public object get_node()
		 { return ( null ); }

	 [return: MarshalAs( UnmanagedType.U1 )]
	 bool Microsoft.VisualC.StlClr.Generic.IBaseIterator<CCalStbJointCLI>.valid()
		 { return ( valid() ); }

	 [return: MarshalAs( UnmanagedType.U1 )]
	 public bool valid()
		 {	// test if iterator designates an element
		cliext.impl.JointVector t = _Mycont;
		return ( t != null && 0 <= _Myoffset && _Myoffset <= t._Mysize );
		}

	 object Microsoft.VisualC.StlClr.Generic.IBaseIterator<CCalStbJointCLI>.container()
		 { return ( _Mycont ); }

	 public object container()
		 { return ( _Mycont ); }

	 void Microsoft.VisualC.StlClr.Generic.IBaseIterator<CCalStbJointCLI>.next()
		 { next(); }

	 public void next()
		 {	// increment
		int _Newoff = _Myoffset + 1;
		if ( 0 <= _Newoff && _Newoff <= _Mycont._Mysize )
			_Myoffset = _Newoff;
		else
			throw new System.InvalidOperationException();
		}

	 [return: MarshalAs( UnmanagedType.U1 )]
	 bool Microsoft.VisualC.StlClr.Generic.IInputIterator<CCalStbJointCLI>.equal_to(
		Microsoft.VisualC.StlClr.Generic.IInputIterator<CCalStbJointCLI> _Right )
		 { return ( equal_to( _Right ) ); }

	 [return: MarshalAs( UnmanagedType.U1 )]
	 public bool equal_to( Microsoft.VisualC.StlClr.Generic.IInputIterator<CCalStbJointCLI> _Right )
		 {	// test for iterator equality
		if ( _Mycont != null && ( object ) _Mycont == _Right.container() )
			return ( _Myoffset == _Right.get_bias() && _Right.get_node() == null );
		else
			throw new System.ArgumentException();
		}

	 ref CCalStbJointCLI Microsoft.VisualC.StlClr.Generic.IInputIterator<CCalStbJointCLI>.get_cref()
		 {	// return designated value
		return ref _Mycont.at( _Myoffset );
		}

	 /// <summary>
	 /// Always throws, so write access through the IOutputIterator interface fails. The public
	 /// get_cref and the indexer still return a ref to the slot.
	 /// </summary>
	 ref CCalStbJointCLI Microsoft.VisualC.StlClr.Generic.IOutputIterator<CCalStbJointCLI>.get_ref()
		 { throw new System.InvalidOperationException(); }

	 /// <summary>
	 /// Returns a ref to the container slot rather than a copy and has only a getter. Like
	 /// VectorIterator, it moves a copy, so this iterator keeps its offset.
	 /// </summary>
	 public ref CCalStbJointCLI this[int _Pos]
		 {	// subscript with offset
		 get
		 {
			VectorConstIterator _Tmp = this;
			_Tmp.move( _Pos );
			return ref _Tmp._Mycont.at( _Tmp._Myoffset );
		 }

		 }

	 public ref CCalStbJointCLI get_cref()
		 {	// return designated value
		return ref _Mycont.at( _Myoffset );
		}

	 void Microsoft.VisualC.StlClr.Generic.IBidirectionalIterator<CCalStbJointCLI>.prev()
		 { prev(); }

	 public void prev()
		 {	// decrement
		int _Newoff = _Myoffset - 1;
		if ( 0 <= _Newoff && _Newoff <= _Mycont._Mysize )
			_Myoffset = _Newoff;
		else
			throw new System.InvalidOperationException();
		}

	 int Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI>.move( int _Offset )
		 { return ( move( _Offset ) ); }

	 /// <summary>
	 /// Validates before assigning, exactly as in VectorIterator, so a throw leaves _Myoffset
	 /// untouched.
	 /// </summary>
	 public int move( int _Offset )
		 {	// increment by integer
		int _Newoff = _Myoffset + _Offset;
		if ( 0 <= _Newoff && _Newoff <= _Mycont._Mysize )
			return ( _Myoffset = _Newoff );
		else
			throw new System.InvalidOperationException();
		}

	 int Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI>.distance(
		Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI> _Right )
		 { return ( distance( _Right ) ); }

	 public int distance( Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI> _Right )
		 {	// return difference of iterators
		if ( _Mycont != null && ( object ) _Mycont == _Right.container() )
			return ( _Myoffset - _Right.get_bias() );
		else
			throw new System.ArgumentException();
		}

	 [return: MarshalAs( UnmanagedType.U1 )]
	 bool Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI>.less_than(
		Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI> _Right )
		 { return ( less_than( _Right ) ); }

	 [return: MarshalAs( UnmanagedType.U1 )]
	 public bool less_than( Microsoft.VisualC.StlClr.Generic.IRandomAccessIterator<CCalStbJointCLI> _Right )
		 {	// test if this < _Right
		if ( _Mycont != null && ( object ) _Mycont == _Right.container() )
			return ( _Myoffset < _Right.get_bias() );
		else
			throw new System.ArgumentException();
		}

	 /// <summary>
	 /// Returns the container slot by ref, the same as get_cref.
	 /// </summary>
	 public static ref CCalStbJointCLI op_PointerDereference( ref VectorConstIterator _Left )
		 {	// return designated value
		return ref _Left._Mycont.at( _Left._Myoffset );
		}

	 /// <summary>
	 /// Moves a copy of _Left, leaving _Left in place. An out-of-range sum throws
	 /// InvalidOperationException from move.
	 /// </summary>
	 public static VectorConstIterator op_Addition( ref VectorConstIterator _Left, int _Right )
		 {	// return this + integer
		VectorConstIterator _Tmp = _Left;
		_Tmp.move( _Right );
		return ( _Tmp );
		}
	};
	}
