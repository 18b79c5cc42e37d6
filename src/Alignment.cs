/*
 * Seven placement values; None is zero, so an unset alignment means None.
 */
using UnityEngine;

public enum Alignment {
	None,
	LeftTop,
	RightTop,
	LeftBot,
	RightBot,
	MiddleTop,
	MiddleBot,
}
