using System.Globalization;
using UnityEngine;

/// <summary>
/// Converts hex colour strings to colours.
/// </summary>
public class ColorUtilities
{
	/// <summary>
	/// "#RRGGBB" or "#RRGGBBAA"; without alpha the colour is opaque.
	/// </summary>
	public static Color ConvertHexToColor (string value)
	{
		string hex = value.TrimStart ('#');
		float a = hex.Length >= 8 ? ConvertHexToComponent (hex, 6) : 1.0f;
		return new Color (ConvertHexToComponent (hex, 0), ConvertHexToComponent (hex, 2), ConvertHexToComponent (hex, 4), a);
	}

	private static float ConvertHexToComponent (string hex, int start)
	{
		return int.Parse (hex.Substring (start, 2), NumberStyles.HexNumber) / 255.0f;
	}
}
