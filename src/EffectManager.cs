/*
 * Spawns named effect prefabs from the Effect resources folder at a fight unit's position and
 * adjusts them by tag. The two-unit overload starts the effect at the source and aims darts at the
 * target. The single-unit overload starts it at the target and lifts arrowShot and shield effects
 * above it.
 */
using UnityEngine;

public class EffectManager : MonoBehaviour
{
    static public void PlayEffect(FightUnit Src, FightUnit Target, string EffectName)
    {
        GameObject effectPrefab = (GameObject)Resources.Load("Effect/" + EffectName);

        GameObject tempOb = Instantiate(effectPrefab, Src.transform.position, new Quaternion(0, 0, 0, 0)) as GameObject;


       


        if (tempOb.tag == "Dart")//飞镖
        {
            Vector3 pos = tempOb.transform.position;
            pos.y = pos.y;
            tempOb.transform.position = pos;

            SM_Dart dart = tempOb.GetComponent("SM_Dart") as SM_Dart;
            if (dart != null)
            {
                // The dart flies to a point 0.5 units above the target's position rather than to
                // its base.
                dart.m_Dest = Target.gameObject.transform.position;
                dart.m_Dest.y += 0.5f; 
            }



            // Turns the projectile to face the target so it is oriented along its flight.
            tempOb.transform.LookAt(Target.transform.position);
        }
    }

    static public void PlayEffect(FightUnit Target, string EffectName)
    {
        GameObject effectPrefab = (GameObject)Resources.Load("Effect/" + EffectName);

        GameObject tempOb = Instantiate(effectPrefab, Target.transform.position, new Quaternion(0, 0, 0, 0)) as GameObject;




        if (tempOb.tag == "Dart")//飞镖
        {
            Vector3 pos = tempOb.transform.position;
            pos.y = pos.y; 
            tempOb.transform.position = pos;

            SM_Dart dart = tempOb.GetComponent("SM_Dart") as SM_Dart;
            if (dart != null)
            {
                dart.m_Dest = Target.gameObject.transform.position;
                dart.m_Dest.y += 0.5f; 
            }
        }


        if (tempOb.tag == "arrowShot")//火箭筒
        {
            Vector3 pos = tempOb.transform.position;
            // arrowShot effects sit 1.5 units above the target, and shields sit 0.5 units above
            // it.
            pos.y += 1.5f;
            tempOb.transform.position = pos; 
        }

        if (tempOb.tag == "shield")//护盾
        {
            Vector3 pos = tempOb.transform.position;
            pos.y += 0.5f;
            tempOb.transform.position = pos;
        }
    }
}
