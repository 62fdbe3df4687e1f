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
		// Only x position is remapped; y and z stay as authored.
		base.transform.position = new Vector3(UIResolutionSet.newPosX(base.transform.position.x), base.transform.position.y, base.transform.position.z);
		// ShouldScale takes priority over scalexy; z scale is never changed.
		if (this.ShouldScale)
		{
			Vector3 vector = new Vector3(UIResolutionSet.newScaleValue(base.transform.localScale.x), base.transform.localScale.y, base.transform.localScale.z);
			base.transform.localScale = vector;
		}
		else if (this.scalexy)
		{
			Vector3 vector2 = new Vector3(UIResolutionSet.newScaleValue(base.transform.localScale.x), UIResolutionSet.newScaleValue(base.transform.localScale.y), base.transform.localScale.z);
			base.transform.localScale = vector2;
		}
	}

	private void Update()
	{
	}
}
