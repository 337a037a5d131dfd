/*
 * A Unity component that shows in the Inspector a target monitor entity id, monitor and speaker
 * settings with their info blocks, play and stop toggles and four monitor-mode toggles, with an
 * empty Update that Unity calls each frame.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class DebugMonitor : MonoBehaviour
{
	public int targetMonitorEntityId;
	public DebugMonitorSetting debugMonitorSetting;
	public MonitorInfos monitorInfos;
	public DebugSpeakerSetting debugSpeakerSetting;
	public SpeakerInfos speakerInfos;
	public bool bPlayOneShot;
	public bool bPlay;
	public bool bStop;

	[Header("Monitor 有货物响")]
	public bool bSwitchMonitorMode10;
	[Header("Monitor 没货物响")]
	public bool bSwitchMonitorMode11;
	[Header("Monitor 大于流量响")]
	public bool bSwitchMonitorMode23;
	[Header("Monitor 小于流量响")]
	public bool bSwitchMonitorMode25;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Update()
	{
	}
}
