using System;
using Microsoft.VisualC.StlClr.Generic;
using Microsoft.VisualC.StlClr;

namespace cliext
{
	/// <summary>
	/// Read-only counterpart of TreeIterator; it walks the tree in the same way but refuses
	/// writable access.
	/// </summary>
	internal struct TreeConstIterator
		: IBidirectionalIterator<GenericPair<int, CCalStbNodeCLI>>
	{	// const tree iterator implementation
	internal cliext.impl.TreeNode _Mynode;

	public TreeConstIterator(cliext.impl.TreeNode _Node)
		{	// construct by copying implementation node pointer
		_Mynode = _Node;
		}

	public int get_bias(){
		return (0);	// argument unused
		}

	public object get_node(){
		return (_Mynode);
		}

	public bool valid(){
		return (container() != null);
		}

	public object container(){
		return (_Mynode == null ? null : _Mynode.container());
		}

	public void next(){
		_Mynode = (_Mynode.next_node());
		}

	/// <summary>
	/// Equality needs the same container, a zero bias on the other iterator and the identical node;
	/// otherwise it throws ArgumentException.
	/// </summary>
	public bool equal_to(IInputIterator<GenericPair<int, CCalStbNodeCLI>> _Right){
		if (container() != null && container() == _Right.container())
			return (0 == _Right.get_bias() && (object)_Mynode == _Right.get_node());
		else
			throw new ArgumentException();
		}

	public ref GenericPair<int, CCalStbNodeCLI> get_cref(){
		return ref _Mynode._Value;
		}

	public void prev(){
		_Mynode = (_Mynode.prev_node());
		}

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

	/// <summary>
	/// Asking a const iterator for a writable reference always throws.
	/// </summary>
	ref GenericPair<int, CCalStbNodeCLI> IOutputIterator<GenericPair<int, CCalStbNodeCLI>>.get_ref()
		{	// get reference to const value--error
		throw new InvalidOperationException();
		}

	void IBidirectionalIterator<GenericPair<int, CCalStbNodeCLI>>.prev()
		{	// decrement
		prev(); }
}

}
