/*
 * Declares a touch-position enum and a static holder for one shared AS_Environment reference.
 */
using UnityEngine;

public enum TouchPosition
{ Top, Middle, Bottom, TopLeft, TopRight, MiddleLeft, MiddleRight, BottomLeft, BottomRight };

public static class AS_SniperKit
{

	public static AS_Environment Environment;
}
