using UnityEngine;

public static class RectTransformExtensions
{
	/// <summary>
	/// The width of the rectangle.
	/// </summary>
	public static float GetWidth(this RectTransform trans)
	{
		return trans.rect.width;
	}

	/// <summary>
	/// Sets the width of the rectangle about its pivot; the height stays.
	/// </summary>
	public static void SetWidth(this RectTransform trans, float width)
	{
		trans.sizeDelta = new Vector2(width, trans.sizeDelta.y);
	}
}
