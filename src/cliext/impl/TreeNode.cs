using System;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;

namespace cliext.impl
{
	/// <summary>
	/// Red-black tree node for maps from int keys to CCalStbNodeCLI. The head node is the only node
	/// with a non-null _Mycont.
	/// </summary>
	internal class TreeNode
		: INode<GenericPair<int, CCalStbNodeCLI>>
	{	// tree node
	public IBidirectionalContainer<GenericPair<int, CCalStbNodeCLI>> _Mycont;	// the container containing this node
	public TreeNode _Head;	// pointer to head node
	public TreeNode _Left;	// left subtree
	public TreeNode _Parent;	// parent node
	public TreeNode _Right;	// right subtree
	public GenericPair<int, CCalStbNodeCLI> _Myval;	// the stored value, unused if head
	public sbyte _Color;	// red or black

	public TreeNode(TreeNode _Larg, TreeNode _Parg, TreeNode _Rarg,
		TreeNode _Harg, GenericPair<int, CCalStbNodeCLI> _Val, sbyte _Carg)
		{	// construct from values
		_Mycont = null;
		_Head = _Harg;
		_Left = _Larg;
		_Parent = _Parg;
		_Right = _Rarg;
		_Myval = _Val;
		_Color = _Carg;
		}

	public TreeNode()
		{	// construct nowhere
		}

	/// <summary>
	/// A node reaches its container through the head, so a node with no head returns null.
	/// </summary>
	public IBidirectionalContainer<GenericPair<int, CCalStbNodeCLI>> container()
		{	// get pointer to container
		return ((_Head != null) ? _Head._Mycont : null); }

	public bool is_head()
		{	// test if pointer to container
		return (_Mycont != null); }

	/// <summary>
	/// Returns a reference to the stored pair. Throws for the head node and for a node not attached
	/// to a head.
	/// </summary>
	public virtual ref GenericPair<int, CCalStbNodeCLI> _Value {
		get
			{	// return the value
			if (this == _Head || _Head == null)
				throw new InvalidOperationException();
			return ref _Myval; }}

	public TreeNode max_node()
		{	// find rightmost node in subtree
		TreeNode _Pnode = this;

		// Stops at the child that is the head; a head node takes the place of null leaves.
		while (!_Pnode._Right.is_head())
			_Pnode = _Pnode._Right;	// descend along right branch

		return (_Pnode);
		}

	public TreeNode min_node()
		{	// find leftmost node in subtree
		TreeNode _Pnode = this;

		while (!_Pnode._Left.is_head())
			_Pnode = _Pnode._Left;	// descend along left branch

		return (_Pnode);
		}

	/// <summary>
	/// The successor is found in this order: the leftmost node of the right subtree, else the first
	/// ancestor reached from its left side. Past the largest key this yields the head, which acts
	/// as end().
	/// </summary>
	public TreeNode next_node()
		{	// return next node
		if (this == _Head || _Head == null)
			throw new InvalidOperationException();
		else if (!_Right.is_head())
			return (_Right.min_node());	// successor is leftmost node of right subtree
		else
			{	// have to climb tree to find successor
			TreeNode _Pnode = this;
			TreeNode _Pnext;

			// Climbs while this node is a right child and the parent is not the head.
			while (!(_Pnext = _Pnode._Parent).is_head() && _Pnode == _Pnext._Right)
				_Pnode = _Pnext;
			return (_Pnext);
			}

		}

	/// <summary>
	/// Moving back from the head gives its _Right, the largest node, so end() steps back to the
	/// last element.
	/// </summary>
	public TreeNode prev_node()
		{	// return previous node
		if (_Head == null)
			throw new InvalidOperationException();
		else if (this._Mycont != null)
			return (_Right);	// total order--this is rightmost node
		else if (!_Left.is_head())
			return (_Left.max_node());	// predecessor is rightmost node of left subtree
		else
			{	// have to climb tree to find predecessor
			TreeNode _Pnode = this;
			TreeNode _Pnext;

			while (!(_Pnext = _Pnode._Parent).is_head() && _Pnode == _Pnext._Left)
				_Pnode = _Pnext;
			// Climbing up to the head means this was the smallest node, so there is no predecessor
			// and the method throws.
			if (_Pnext.is_head())
				throw new InvalidOperationException();	// looks like head node, must be unique
			return (_Pnext);
			}

		}

	IBidirectionalContainer<GenericPair<int, CCalStbNodeCLI>> INode<GenericPair<int, CCalStbNodeCLI>>.container()
		{	// get pointer to container
		return (container()); }

	bool INode<GenericPair<int, CCalStbNodeCLI>>.is_head()
		{	// test if pointer to container
		return (is_head()); }

	INode<GenericPair<int, CCalStbNodeCLI>> INode<GenericPair<int, CCalStbNodeCLI>>.next_node()
		{	// return next node
		return (next_node()); }

	INode<GenericPair<int, CCalStbNodeCLI>> INode<GenericPair<int, CCalStbNodeCLI>>.prev_node()
		{	// return previous node
		return (prev_node()); }
	}

}
