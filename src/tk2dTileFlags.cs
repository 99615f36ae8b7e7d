/*
 * Tile flags use bits 24 to 26, e.g. FlipX = 16777216; bits 0 to 23 belong to no flag here.
 */
using UnityEngine;


[System.Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 1 << 24,
	FlipY = 1 << 25,
	Rot90 = 1 << 26
}
