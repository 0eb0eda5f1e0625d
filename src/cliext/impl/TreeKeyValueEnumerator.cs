/*
 * Enumerates a tree of int-keyed CCalStbNodeCLI pairs as KeyValuePair values, reusing
 * TreeEnumerator for traversal and converting each GenericPair only when Current is read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;

namespace cliext.impl
{
	internal class TreeKeyValueEnumerator
		: TreeEnumerator<int, GenericPair<int, CCalStbNodeCLI>>,
			IEnumerator<KeyValuePair<int, CCalStbNodeCLI>>
	{	// int, CCalStbNodeCLI maps enumerator
	public TreeKeyValueEnumerator(INode<GenericPair<int, CCalStbNodeCLI>> _First)
		: base(_First)
		{	// INode constructor
		}

	public new virtual KeyValuePair<int, CCalStbNodeCLI> Current
		{	// return element as KeyValuePair
		get
			{	// return doctored element
			// The conversion builds a new KeyValuePair each time, so changing the result does not
			// affect the tree.
			GenericPair<int, CCalStbNodeCLI> _Tmp = base.Current;
			return (new KeyValuePair<int, CCalStbNodeCLI>(_Tmp.first,
				_Tmp.second));
			}
		set
			{	// throw exception
			throw new InvalidOperationException();
			}}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool alreadyDisposing)
		{	// discard the enumerator
		// In either branch the base Dispose receives the same flag; on explicit disposal the call
		// runs inside a finally block.
		if (alreadyDisposing)
			{
			try {
			} finally {
				base.Dispose(true);
			}
			}
		else
			base.Dispose(false);
		}
	}

}
