/*
 * Defines two enums: a mouse input selector including None, and a five-value target selector.
 */
using UnityEngine;

public enum MouseCodeEnum
{
	None,
	ScrollWheel,
	X,
	Y
}

public enum TargetEnum
{
	Height,
	Distance,
	PanX,
	PanY,
	Pivot
}
