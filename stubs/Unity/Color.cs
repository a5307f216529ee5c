// Stand-in for Unity's Color: red, green, blue and alpha from 0 to 1.
namespace UnityEngine;

/// <summary>
/// A colour with alpha.
/// </summary>
public struct Color
{
	public float r, g, b, a;

	public Color (float r, float g, float b, float a)
	{
		this.r = r;
		this.g = g;
		this.b = b;
		this.a = a;
	}

	public static Color red
	{
		get
		{
			return new Color (1, 0, 0, 1);
		}
	}

	public static Color white
	{
		get
		{
			return new Color (1, 1, 1, 1);
		}
	}
}
