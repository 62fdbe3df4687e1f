/*
 * At Start, remaps the X position through UIResolutionSet and can rescale the object. ShouldScale
 * scales only X and takes precedence over scalexy, which scales both X and Y.
 */
using UnityEngine;

public class adjustToScreen : MonoBehaviour
{
	public bool ShouldScale;

	public bool scalexy;

	private void Awake()
	{
	}

	private void Start()
	{
		transform.position = new Vector3(UIResolutionSet.newPosX(transform.position.x), transform.position.y, transform.position.z);
		if (ShouldScale)
		{
			transform.localScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x), transform.localScale.y, transform.localScale.z);
		}
		else if (scalexy)
		{
			transform.localScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x), UIResolutionSet.newScaleValue(transform.localScale.y), transform.localScale.z);
		}
	}

	private void Update()
	{
	}
}
