/*
 * Walks a tree of int-keyed CCalStbNodeCLI pairs in both directions while storing only the current
 * node. Moving forward or back delegates to the node's next_node and prev_node, and the container
 * comes from the node's head. Comparisons require both iterators to share a non-null container.
 * The const and writable accessors return a reference to the same stored pair, so writes through
 * get_ref change the tree's value.
 */
using System;
using Microsoft.VisualC.StlClr.Generic;
using Microsoft.VisualC.StlClr;
using System.Runtime.CompilerServices;

namespace cliext
{
	internal struct TreeIterator
		: IBidirectionalIterator<GenericPair<int, CCalStbNodeCLI>>
	{	// tree iterator implementation
	internal cliext.impl.TreeNode _Mynode;

	public TreeIterator(ContainerBidirectionalIterator<GenericPair<int, CCalStbNodeCLI>> _Right)
		{	// construct by copying class iterator
		// The explicit cast throws InvalidCastException if the wrapped iterator's node is not a
		// TreeNode.
		_Mynode = (cliext.impl.TreeNode)_Right.get_node();
		}

	public TreeIterator(cliext.impl.TreeNode _Node)
		{	// construct by copying implementation node pointer
		_Mynode = _Node;
		}

	[SpecialName]
	public void op_Implicit(ref ContainerBidirectionalIterator<GenericPair<int, CCalStbNodeCLI>> _Right)
		{	// convert to class iterator
		_Right = new ContainerBidirectionalIterator<GenericPair<int, CCalStbNodeCLI>>(
			(INode<GenericPair<int, CCalStbNodeCLI>>)_Mynode);
		}

	/// <summary>
	/// Always 0 because this iterator addresses nodes directly with no offset; equal_to also
	/// requires the other iterator's bias to be 0.
	/// </summary>
	public int get_bias(){
		return (0);	// argument unused
		}

	public object get_node(){
		return (_Mynode);
		}

	public bool valid(){
		return (container() != null);
		}

	/// <summary>
	/// A null node, or a node whose _Head is null, yields null, so valid() then reports false.
	/// </summary>
	public object container(){
		return (_Mynode == null ? null : _Mynode.container());
		}

	/// <summary>
	/// Past the last element, next_node climbs to the head node, which acts as the end position;
	/// advancing from the head itself throws.
	/// </summary>
	public void next(){
		_Mynode = (_Mynode.next_node());
		}

	/// <summary>
	/// Mismatched or null containers throw ArgumentException instead of returning false.
	/// </summary>
	public bool equal_to(ref TreeIterator _Right){
		if (container() != null && container() == _Right.container())
			return (_Mynode == _Right._Mynode);
		else
			throw new ArgumentException();
		}

	public bool equal_to(IInputIterator<GenericPair<int, CCalStbNodeCLI>> _Right){
		if (container() != null && container() == _Right.container())
			return (0 == _Right.get_bias() && (object)_Mynode == _Right.get_node());
		else
			throw new ArgumentException();
		}

	public ref GenericPair<int, CCalStbNodeCLI> get_cref(){
		return ref _Mynode._Value;
		}

	public ref GenericPair<int, CCalStbNodeCLI> get_ref(){
		return ref _Mynode._Value;
		}

	/// <summary>
	/// From the head node, prev_node returns its _Right, so decrementing the end position lands on
	/// the rightmost element.
	/// </summary>
	public void prev(){
		_Mynode = (_Mynode.prev_node());
		}

	[SpecialName]
	public static ref GenericPair<int, CCalStbNodeCLI> op_MemberSelection(ref TreeIterator _Left)
		{	// return designated value
		return ref _Left._Mynode._Value; }

	[SpecialName]
	public static TreeIterator op_Increment(ref TreeIterator _Left)
		{	// preincrement
		// Moves the caller's iterator through the ref parameter and then returns a copy of it in
		// its new position.
		_Left._Mynode = _Left._Mynode.next_node();
		return (_Left);
		}

	[SpecialName]
	public bool op_Equality(ref TreeIterator _Right)
		{	// test for iterator equality
		return (equal_to(ref _Right)); }

	[SpecialName]
	public bool op_Inequality(ref TreeIterator _Right)
		{	// test for iterator inequality
		return (!equal_to(ref _Right)); }

	int IBaseIterator<GenericPair<int, CCalStbNodeCLI>>.get_bias()
		{	// get offset from wrapped iterator
		return (get_bias()); }

	object IBaseIterator<GenericPair<int, CCalStbNodeCLI>>.get_node()
		{	// get node from wrapped iterator
		return (get_node()); }

	bool IBaseIterator<GenericPair<int, CCalStbNodeCLI>>.valid()
		{	// test if iterator valid
		return (valid()); }

	object IBaseIterator<GenericPair<int, CCalStbNodeCLI>>.container()
		{	// get pointer to container
		return (container()); }

	void IBaseIterator<GenericPair<int, CCalStbNodeCLI>>.next()
		{	// increment
		next(); }

	bool IInputIterator<GenericPair<int, CCalStbNodeCLI>>.equal_to(IInputIterator<GenericPair<int, CCalStbNodeCLI>> _Right)
		{	// test for iterator equality
		return (equal_to(_Right)); }

	ref GenericPair<int, CCalStbNodeCLI> IInputIterator<GenericPair<int, CCalStbNodeCLI>>.get_cref()
		{	// return const reference
		return ref _Mynode._Value; }

	ref GenericPair<int, CCalStbNodeCLI> IOutputIterator<GenericPair<int, CCalStbNodeCLI>>.get_ref()
		{	// return reference
		return ref _Mynode._Value; }

	void IBidirectionalIterator<GenericPair<int, CCalStbNodeCLI>>.prev()
		{	// decrement
		prev(); }
}

}
