/*
 * Names the three transform channels: position, rotation and scale.
 */
using UnityEngine;

public enum TransformProperty
{
    POSITION,
    ROTATION,
    SCALE,
}
