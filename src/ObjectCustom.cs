/*
 * Serializable settings that link an object to a transform property, a direction and a multiplier.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectCustom
{
	public GameObject MainObject;

	public TransformProperty transformPropery;

	public Direction direction;

	[Range(- 10f, 10f)]
	public float Multiply;
}
