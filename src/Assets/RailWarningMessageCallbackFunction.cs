/*
 * A Cdecl delegate that can be marshalled to native code, taking a warning level and a message
 * string.
 */
using System.Runtime.InteropServices;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void RailWarningMessageCallbackFunction(int level, string msg);
