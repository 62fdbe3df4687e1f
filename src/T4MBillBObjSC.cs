/*
 * Holds a renderer and a transform reference that are hidden in the inspector.
 */
using UnityEngine;

public class T4MBillBObjSC : MonoBehaviour
{
	[HideInInspector]
	public Renderer Render;

	[HideInInspector]
	public Transform Transf;
}
