/*
 * Lists single axes and their combinations: X, Y, Z, pairs, and XYZ.
 */
using UnityEngine;

public enum Direction
{
    X,
    Y,
    Z,
    XY,
    YZ,
    XZ,
    XYZ,
}
