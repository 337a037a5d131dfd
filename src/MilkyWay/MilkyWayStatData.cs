/*
 * Value type grouping aggregate totals and daily user counts with a DateTime stamp; the generation
 * and sail totals are stored as long.
 */
using System;

namespace MilkyWay
{
	public struct MilkyWayStatData
	{
		public DateTime utc;

		public long totalGeneration;

		public long totalSailLaunched;

		public int totalDysonSphere;

		public int totalPlayer;

		public int dailyActiveUsers;

		public int dailyIdleUsers;
	}
}
