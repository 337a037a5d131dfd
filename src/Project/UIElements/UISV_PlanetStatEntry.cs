/*
 * Fills one small stat readout for a planet entry: a text value and an icon, chosen by `statType`.
 * Only the energy stat is handled. It combines the owning entry's mining vein group count with the
 * planet factory's total global power generation, formatted into scaled value and unit text.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Profiling;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.EventSystems;

public class UISV_PlanetStatEntry : MonoBehaviour
{
	public RectTransform rectTrans;

	public UISV_PlanetEntry planetEntry;

	public Image iconImage;

	public Text valueText;

	public EUISVPlanetStat statType;

	public int statTarget0;

	public int statTarget1;

	[Header("颜色与图标设置")]
	public Sprite powerSprite;
	public Color iconColor;
	public Color iconColor0;
	public Color iconColor1;
	public Color iconColor2;
	public Color iconColor3;
	public Color textColor;
	public Color textColor0;
	public Color textColor1;
	public Color textColor2;
	public Color textColor3;

	/// <summary>
	/// The builder is static, so every instance shares it; its content is only valid until the next
	/// `Refresh` call on any instance.
	/// </summary>
	public static StringBuilder sb1 = new StringBuilder();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Refresh(GameData gameData, PlanetData planet)
	{
		var sb = sb1;
		sb.Clear();
		switch (statType)
		{
			case EUISVPlanetStat.EnergyInput:
				// The text reads "x<count>", then a new line with the scaled power to one decimal,
				// followed by the unit name. Other stat types leave the text and icon untouched.
				sb.AppendFormat($"x{planetEntry.GetPlanetMiningVeinGroupCount()}");
				var power = CalculatePower(gameData.statistics.production.factoryStatPool[planet.factoryIndex].powerGenStat);
				power.ToViewUnitString((double scaled) => sb.AppendFormat($"\n{scaled:0.0}"), (int unitIndex, (double, string) unit) => sb.Append(unit.Item2));
				valueText.text = sb.ToString();
				iconImage.sprite = powerSprite;
				break;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public long CalculatePower(PowerStat powerStat)
	{
		long power = 0;
		// Slot 0 is skipped; the sum covers slots 1 to `machCursor` − 1, so a cursor of 1 or less
		// gives 0.
		for (var i = 1; i < powerStat.machCursor; i++)
		{
			power += powerStat.machPool[i].genGlobalPowerPerTick;
		}
		return power;
	}
}
