/*
 * A MonoBehaviour whose public int fields hold a monitor's settings: offset, target cargo bytes,
 * period, colours, operators, modes, filter and signal.
 */
using UnityEngine;

public class MonitorDesc : MonoBehaviour
{
	public int offset;

	public int targetCargoBytes;

	public int periodTickCount;

	public int passOperator;

	public int passColorId;

	public int failColorId;

	public int systemWarningMode;

	public int monitorMode;

	public int cargoFilter;

	public int signalId;

	public int spawnOperator;
}
