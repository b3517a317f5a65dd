// Replacement of the NGUI plug-in: ActiveAnimation, which plays a clip and reports when it has finished.
using AnimationOrTween;
using UnityEngine;

// Runs the clip's length (0 when the clip is unknown) in the given direction, then calls onFinished
// and, if the disable condition matches the direction, deactivates the object.
public class ActiveAnimation : MonoBehaviour
{
	public delegate void OnFinished(ActiveAnimation anim);

	public OnFinished onFinished;
	Animation mAnim;
	string mClip;
	float mTime, mLength;
	Direction mLastDirection = Direction.Toggle;
	Direction mDisableDirection = Direction.Toggle;
	bool mNotify;

	public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection)
	{
		return Play(anim, clipName, playDirection, EnableCondition.DoNothing, DisableCondition.DoNotDisable);
	}

	// Returns null, playing nothing, when the object is inactive and not to be enabled.
	public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection,
		EnableCondition enableBeforePlay, DisableCondition disableCondition)
	{
		if (!NGUITools.GetActive(anim.gameObject))
		{
			if (enableBeforePlay != EnableCondition.EnableThenPlay) return null;
			NGUITools.SetActive(anim.gameObject, true);
		}
		ActiveAnimation aa = anim.GetComponent<ActiveAnimation>();
		if (aa == null) aa = anim.gameObject.AddComponent<ActiveAnimation>();
		aa.mAnim = anim;
		aa.mDisableDirection = (Direction)disableCondition;
		aa.onFinished = null;
		aa.Play(clipName, playDirection);
		return aa;
	}

	void Play(string clipName, Direction dir)
	{
		AnimationState state = string.IsNullOrEmpty(clipName) ? null : mAnim[clipName];
		mLength = (state != null && state.clip != null) ? state.clip.length : 0f;
		if (clipName != mClip) mTime = 0f;
		mClip = clipName;
		if (dir == Direction.Reverse && mTime <= 0f) mTime = mLength;
		else if (dir == Direction.Forward && mTime >= mLength) mTime = 0f;
		if (string.IsNullOrEmpty(clipName)) mAnim.Play(); else mAnim.Play(clipName);
		mLastDirection = dir;
		mNotify = true;
		enabled = true;
	}

	void Update()
	{
		if (!mNotify) { enabled = false; return; }
		mTime += Time.deltaTime * (int)mLastDirection;
		if (mTime > 0f && mTime < mLength) return;
		mTime = Mathf.Clamp(mTime, 0f, mLength);
		mNotify = false;
		enabled = false;
		if (onFinished != null) onFinished(this);
		if (mDisableDirection != Direction.Toggle && mLastDirection == mDisableDirection)
			NGUITools.SetActive(gameObject, false);
	}
}
