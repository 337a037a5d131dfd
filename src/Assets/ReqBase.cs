/*
 * Serializable class with one signCode string field.
 */
using System;

[Serializable]
public class ReqBase
{
	public string signCode;
}
