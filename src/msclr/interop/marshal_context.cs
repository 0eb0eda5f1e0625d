/*
 * Provides disposable helpers that copy managed strings into native memory and free that memory
 * again. NativeUnicodeString and NativeBstrString allocate in their constructors and write the
 * address through the caller's pointer, so that native pointer stays valid only until the helper
 * is disposed. marshal_context keeps a list of objects and disposes each disposable one when it is
 * itself disposed. NativeBuffer releases its pointer through Module1.fae on both disposal paths.
 */
namespace msclr.interop
{
	internal class context_node_base

		{	// base class holding information about the need for a context
		public context_node_base()
			{
			}

	/// <summary>
	/// Static, so one value is shared by every derived helper class.
	/// </summary>
	public static bool _Needs_Context = true;
		}

internal class marshal_context
		:System.IDisposable
	{
		/// <summary>
		/// Entries of any type may be added, but only those that implement IDisposable are disposed
		/// on release; the rest are skipped.
		/// </summary>
		internal readonly global::System.Collections.Generic.LinkedList<object> _clean_up_list =
			new global::System.Collections.Generic.LinkedList<object>();
	public marshal_context()
		{
		}

	private void ReleaseCleanUpList()
		{
		System.IDisposable item;

			global::System.Collections.Generic.LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
			// The first MoveNext guards the do-while loop, so an empty list disposes nothing.
			if (enumerator.MoveNext())
			{
	do
			{
				item = enumerator.Current as System.IDisposable;
				if (item != null)
				{	// dispose an object on our list
					item.Dispose();
				}
			}
			while (enumerator.MoveNext());
			}
		}
	protected virtual void Dispose ([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
	{
	// Only an explicit Dispose releases the list; the false path does nothing.
	if (disposing)
	{
	ReleaseCleanUpList();
	}
	}
	public void Dispose ()
	{
	this.Dispose(true);
	global::System.GC.SuppressFinalize(this);
	}
	}

internal class NativeBuffer
		:context_node_base
		,System.IDisposable
	{
		private unsafe sbyte * _ptr;
		private unsafe void ReleasePointer()
		{
			Module1.fae((void*)_ptr);
		}
	private unsafe void ReleasePointerOnFinalize()
	{
	Module1.fae((void*)_ptr);
	}
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual unsafe void Dispose ([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
	{
	// Both branches pass the same pointer to Module1.fae and differ only in the route taken.
	if (disposing)
	{
	Module1.fae((void*)_ptr);
	}
	else
	{
	ReleasePointerOnFinalize();
	}
	}
	public void Dispose ()
	{
	this.Dispose(true);
	global::System.GC.SuppressFinalize(this);
	}
	}

internal class NativeUnicodeString
		:context_node_base
		,System.IDisposable
	{
		private nint _ip;

		public unsafe NativeUnicodeString(char** _to_object, string _from_object)
		{
			// StringToHGlobalUni returns a null-terminated UTF-16 copy, or IntPtr.Zero for a null
			// string, which the free paths below then skip.
			nint ip = global::System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);

				_ip = ip;

				*_to_object = (char*)((global::System.IntPtr)_ip).ToPointer();
		}

	private void FreeString()
		{
			// Zero means nothing is held: a null source string, or a string already freed by Dispose.
			if (_ip != global::System.IntPtr.Zero)
			{
				global::System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
			}
		}

	private void FreeStringOnFinalize()
	{
	if (_ip != global::System.IntPtr.Zero)
	{
	global::System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
	}
	}
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose ([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
	{
	if (disposing)
	{
	if (_ip != global::System.IntPtr.Zero)
	{
	global::System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
	// Zeroing after the free turns a second Dispose into a no-op instead of freeing the block
	// twice.
	_ip = global::System.IntPtr.Zero;
	}
	}
	else
	{
	FreeStringOnFinalize();
	}
	}
	public void Dispose ()
	{
	this.Dispose(true);
	global::System.GC.SuppressFinalize(this);
	}
	}

internal class NativeBstrString
		:context_node_base
		,System.IDisposable
	{
		private nint _ip;

		public unsafe NativeBstrString(char** _to_object, string from)
		{
			// StringToBSTR returns IntPtr.Zero for a null string; otherwise it returns a BSTR,
			// which must be freed with FreeBSTR rather than FreeHGlobal.
			nint ip = global::System.Runtime.InteropServices.Marshal.StringToBSTR(from);

				_ip = ip;

				*_to_object = (char*)((global::System.IntPtr)_ip).ToPointer();
		}

	private void FreeBstr()
		{
			if (_ip != global::System.IntPtr.Zero)
			{
				global::System.Runtime.InteropServices.Marshal.FreeBSTR(_ip);
			}
		}

	private void FreeBstrOnFinalize()
	{
	if (_ip != global::System.IntPtr.Zero)
	{
	global::System.Runtime.InteropServices.Marshal.FreeBSTR(_ip);
	}
	}
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose ([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
	{
	if (disposing)
	{
	if (_ip != global::System.IntPtr.Zero)
	{
	global::System.Runtime.InteropServices.Marshal.FreeBSTR(_ip);
	// Cleared so that repeated Dispose calls do not free the same BSTR again.
	_ip = global::System.IntPtr.Zero;
	}
	}
	else
	{
	FreeBstrOnFinalize();
	}
	}
	public void Dispose ()
	{
	this.Dispose(true);
	global::System.GC.SuppressFinalize(this);
	}
	}
}
