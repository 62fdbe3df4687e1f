using UnityEngine;

/// <summary>
/// Remaps x positions and scales laid out for the 1280x800 design screen to the real screen's
/// aspect. On a 1280x800 screen nothing changes; on a wider one x spreads out by the same ratio.
/// </summary>
public static class UIResolutionSet
{
	const float DesignWidth = 1280f;
	const float DesignHeight = 800f;

	static float AspectRatio()
	{
		return ((float)Screen.width / (float)Screen.height) / (DesignWidth / DesignHeight);
	}

	public static float newPosX(float x)
	{
		return x * AspectRatio();
	}

	public static float newScaleValue(float scale)
	{
		return scale * AspectRatio();
	}
}
