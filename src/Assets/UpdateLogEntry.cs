/*
 * Build number, log type, log and logEn text fields, and a picture Texture2D.
 */
using System;
using UnityEngine;

[Serializable]
public struct UpdateLogEntry
{
	public int build;

	public UpdateLogType type;

	public string log;

	public string logEn;

	public Texture2D picture;
}
