using System;

unsafe public partial class CCalStbManagerCLI
{
    /// <summary>
    /// Copies the string to unmanaged UTF-16 memory that the caller frees with FreeHGlobal; a null
    /// string gives IntPtr.Zero, which the native side reads as "not given".
    /// </summary>
    internal static IntPtr StringToIntPtr(String str)
    {
        return System.Runtime.InteropServices.Marshal.StringToHGlobalUni(str);
    }
}
