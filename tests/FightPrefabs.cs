/*
 * Builds the fight prefabs as bare child objects under a holder: a Slots object with six left and
 * six right anchors, a Unit that carries the fight components and has a Face child, and a Score
 * popup with one sign quad and five digit quads. The constructor does all the wiring through
 * Child, which makes and parents each object.
 */
using UnityEngine;

/// <summary>
/// The prefabs a fight scene hands its Fight: the grid of slots, the unit and the score popup, under a holder.
/// </summary>
class FightPrefabs
{
    public GameObject Slots, Unit, Score;

    public static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    public FightPrefabs(GameObject holder)
    {
        Slots = Child(holder, "Slots");
        for (int r = 0; r < 2; r++)
            for (int c = 0; c < 3; c++)
            {
                // Row r and column c give each anchor its name and place: for r=1 and c=2,
                // LeftAnchor12 sits at (-15, 10, 0) and RightAnchor12 mirrors it at (15, 10, 0).
                Child(Slots, "LeftAnchor" + r + c).transform.position = new Vector3(-10 - 5 * r, 5 * c, 0);
                Child(Slots, "RightAnchor" + r + c).transform.position = new Vector3(10 + 5 * r, 5 * c, 0);
            }
        Unit = Child(holder, "Unit");
        Unit.AddComponent<FightUnit>();
        Unit.AddComponent<CardFightFSM>();
        GameObject face = Child(Unit, "Face");
        face.AddComponent<MeshRenderer>();
        face.AddComponent<Animation>();
        face.AddComponent<FightCardRender>();
        Score = Child(holder, "Score");
        FightScoreObject popup = Score.AddComponent<FightScoreObject>();
        popup.Sign = Child(Score, "Sign").AddComponent<NGUIQuadObject>();
        popup.Numbers = new NGUIQuadObject[5];
        for (int i = 0; i < 5; i++) popup.Numbers[i] = Child(Score, "Digit" + i).AddComponent<NGUIQuadObject>();
    }
}
