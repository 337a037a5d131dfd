/*
 * Serializable record of one achievement: names, description, achieved state and time, icon index
 * and URLs, and progress as cur_value against unlock_value.
 */
using System;

[Serializable]
public class RailAchievementInfo
{
	public string name;

	public string description;

	public string display_name;

	public int achieved;

	public long achieved_time;

	public int icon_index;

	public string icon_url;

	public string unachieved_icon_url;

	public bool is_process;

	public uint cur_value;

	public uint unlock_value;
}
