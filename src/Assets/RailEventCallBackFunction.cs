/*
 * Callback taking an event id and a raw IntPtr to the event data.
 */
using System;
using rail;

public delegate void RailEventCallBackFunction(RAILEventID event_id, IntPtr data);
