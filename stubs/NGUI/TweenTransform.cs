// Stand-in for NGUI 3's TweenTransform: moves, turns and scales its object from one transform's
// local placement to another's. Without `from` it starts where the object stood when first sampled.
using UnityEngine;

public class TweenTransform : UITweener
{
	public Transform from;
	public Transform to;

	bool mHasStart = false;
	Vector3 mStartPos;
	Quaternion mStartRot;
	Vector3 mStartScale;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		if (to == null)
			return;

		if (from == null && !mHasStart)
		{
			mStartPos = transform.localPosition;
			mStartRot = transform.localRotation;
			mStartScale = transform.localScale;
			mHasStart = true;
		}

		Vector3 pos = from != null ? from.localPosition : mStartPos;
		Quaternion rot = from != null ? from.localRotation : mStartRot;
		Vector3 scale = from != null ? from.localScale : mStartScale;

		transform.localPosition = pos * (1f - factor) + to.localPosition * factor;
		transform.localRotation = Quaternion.Slerp(rot, to.localRotation, factor);
		transform.localScale = scale * (1f - factor) + to.localScale * factor;
	}
}
