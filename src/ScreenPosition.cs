/*
 * Nine positions on a 3x3 grid listed row by row from the top; values 0 to 8.
 */
using UnityEngine;

public enum ScreenPosition {
	UpperLeft,
	UpperMiddle,
	UpperRight,
	Left,
	Middle,
	Right,	
	LowerLeft,
	LowerMiddle,
	LowerRight
}
