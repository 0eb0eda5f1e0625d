/*
 * Declares a one-byte struct that holds a static flag initialised to true.
 */
using System.Runtime.InteropServices;

namespace cliext
{
	[StructLayout(LayoutKind.Sequential, Size=1)]
 internal struct FlagHolder3
{
public static bool value = true;}
}
