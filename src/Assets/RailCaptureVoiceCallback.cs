/*
 * A Cdecl delegate that can be marshalled to native code. It receives a capture format, a
 * last-package flag, an encoded buffer pointer and its length.
 */
using System.Runtime.InteropServices;
using rail;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void RailCaptureVoiceCallback(EnumRailVoiceCaptureFormat fmt, bool is_last_package, System.IntPtr encoded_buffer, uint encoded_length);
