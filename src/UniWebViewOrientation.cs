/*
 * Two web view orientations: Portrait is 0 and LandScape is 1.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public enum UniWebViewOrientation
{
    Portrait,
    LandScape
}
