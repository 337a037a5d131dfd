/*
 * A serializable monitor record with id, target belt, cargo target, period, colours, preheat tick,
 * cargo speed, mode and alarm flag.
 */
using System;

[Serializable]
public struct MonitorInfos
{
	public int id;

	public int targetBeltId;

	public int offset;

	public int targetCargoBytes;

	public int periodTickCount;

	public int successColorId;

	public int failColorId;

	public int preheatSampleTick;

	public double cargoSpeed;

	public int mode;

	public int modeOperator;

	public bool isAlarming;
}
