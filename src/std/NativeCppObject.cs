/*
 * Declares an opaque 32-byte native C++ object with sequential layout, plus a static Assign that
 * takes two pointers to it.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size=32)]
internal struct NativeCppObject
{
[SpecialName]
public static unsafe void Assign(global::std.NativeCppObject * _Left, global::std.NativeCppObject * _Right)
{
}}
}
