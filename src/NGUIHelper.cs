/*
 * Static helpers that show or hide NGUI objects and scroll a draggable panel to one of its items.
 * The four show and close helpers act only when the object's active state would change. If the
 * object has an Animation component, they play a named clip and let ActiveAnimation enable the
 * object before the clip or disable it after; otherwise they just toggle the object's active
 * state. MoveToGridItem finds the enclosing UIDraggablePanel, clears its momentum and hands off to
 * MoveTargetPosition, which springs the panel only when the item lies outside the clip area.
 */
using UnityEngine;
using EvdeRo;
using System;

public class NGUIHelper : MonoBehaviour 
{
	void Start () 
    {
	
	}

	void Update () 
    {
	
	}

    public static void PopShow(GameObject obj)
    {
        if (!NGUITools.GetActive(obj))
        {
            Animation tween = obj.GetComponent<Animation>();
            if (tween != null)
            {
                ActiveAnimation.Play(tween, "pop", AnimationOrTween.Direction.Forward,
                    AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
            }
            else
            {
                NGUITools.SetActive(obj, true);
            }
        }
    }

    /// <summary>
    /// Closing plays the same pop clip that PopShow plays, but in reverse, and the object is
    /// deactivated once the reverse play finishes.
    /// </summary>
    public static void PopClose(GameObject obj)
    {
        if (NGUITools.GetActive(obj))
        {
            Animation tween = obj.GetComponent<Animation>();
            if (tween != null)
            {
                ActiveAnimation.Play(tween, "pop", AnimationOrTween.Direction.Reverse,
                    AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
            }
            else
            {
                NGUITools.SetActive(obj, false);
            }
        }
    }

    public static void SwipingShow(GameObject obj)
    {
        if (!NGUITools.GetActive(obj))
        {
            Animation tween = obj.GetComponent<Animation>();
            if (tween != null)
            {
                ActiveAnimation.Play(tween, "MoveCenter", AnimationOrTween.Direction.Forward,
                    AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
            }
            else
            {
                NGUITools.SetActive(obj, true);
            }
        }
    }
    /// <summary>
    /// Unlike PopClose, this plays a separate MoveLeft clip forward and disables the object after
    /// that clip ends.
    /// </summary>
    public static void SwipingClose(GameObject obj)
    {
        if (NGUITools.GetActive(obj))
        {
            Animation tween = obj.GetComponent<Animation>();
            if (tween != null)
            {
                ActiveAnimation.Play(tween, "MoveLeft", AnimationOrTween.Direction.Forward,
                    AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward);
            }
            else
            {
                NGUITools.SetActive(obj, false);
            }
        }
    }

    public static void MoveToGridItem(GameObject obj)
    {
        UIDraggablePanel dragPanel = NGUITools.FindInParents<UIDraggablePanel>(obj);

        if (dragPanel == null)
        {     
            return;
        }

        if (dragPanel.panel == null)
        {            
            return;
        }

        Vector4 clip = dragPanel.panel.clipRange;

        var mTrans = dragPanel.panel.cachedTransform;
        var center = mTrans.localPosition;
        center = mTrans.parent.TransformPoint(center);
        Vector3 offset = center - dragPanel.currentMomentum * (dragPanel.momentumAmount * 0.1f);
        // Clears the panel's current momentum before the spring motion starts.
        dragPanel.currentMomentum = Vector3.zero;

        // Find the Closest my the Center
        float min = float.MaxValue;
        Transform closest = null;

        if (obj != null)
        {
            closest = obj.transform;
        }
        else
        {
            return;
        }

        MoveTargetPosition(closest, mTrans, center, dragPanel);

    }

    /// <summary>
    /// Both positions are taken into the panel's local space and subtracted, which gives the item's
    /// offset from the centre. Axes whose scale is 0 are zeroed, so the panel does not move along
    /// them.
    /// </summary>
    public static void MoveTargetPosition(Transform closest, Transform panelTrans, Vector3 center, UIDraggablePanel dragPanel)
    {
        Vector4 clip = dragPanel.panel.clipRange;
        if (closest != null)
        {
            Vector3 okVector = panelTrans.InverseTransformPoint(closest.position);
            Vector3 temcenter = panelTrans.InverseTransformPoint(center);

            okVector = okVector - temcenter;
            if (dragPanel.scale.x == 0) okVector.x = 0;
            if (dragPanel.scale.y == 0) okVector.y = 0;
            if (dragPanel.scale.z == 0) okVector.z = 0;


            // clip.z and clip.w are the clip width and height. If the offset is within half of
            // each, nothing moves. For example, with a 400x300 clip, an offset of (150, 100)
            // returns early, while (250, 100) goes on to the spring.
            if (System.Math.Abs(okVector.y) < clip.w / 2.0f)
            {
                // Center is in Panel    
                if (System.Math.Abs(okVector.x) < clip.z / 2.0f)
                {
                    return;
                }
            }

            // Subtracting the offset moves the panel so the item sits at the centre. On an axis
            // whose scale is exactly 1, the target is then shifted by plus half the clip width on
            // x or minus half the clip height on y.
            Vector3 target = panelTrans.localPosition - okVector;
            if (dragPanel.scale.x == 1f) target.x = target.x + clip.z / 2.0f;
            if (dragPanel.scale.y == 1f) target.y = target.y - clip.w / 2.0f;
            // SpringPanel animates the panel toward the target with strength 8.
            SpringPanel.Begin(dragPanel.gameObject, target, 8f);

        }
    }

    /// <summary>
    /// Compares squared distances against min, so min must be given as a squared distance. If no
    /// child is nearer than min, the closest value passed in is returned unchanged.
    /// </summary>
    public static Transform DetermineCloestChild(Transform trans, Vector3 offsetCenter, float min, Transform closest)
    {
        for (int i = 0, imax = trans.childCount; i < imax; ++i)
        {
            Transform t = trans.GetChild(i);
            float sqrDist = Vector3.SqrMagnitude(t.position - offsetCenter);

            if (sqrDist < min)
            {
                min = sqrDist;
                closest = t;
            }
        }
        return closest;
    }


}
