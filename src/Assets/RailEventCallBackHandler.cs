/*
 * Same event id as RailEventCallBackFunction, but the data arrives as an EventBase object instead
 * of a pointer.
 */
using rail;

public delegate void RailEventCallBackHandler(RAILEventID event_id, EventBase data);
