using UnityEngine;

/// <summary>
/// Destroy at end.
/// </summary>
public class DestroyAtEnd : MonoBehaviour
{
	/// <summary>
	/// Called by name, for example from an animation event. It removes the whole GameObject, not
	/// only this component.
	/// </summary>
	private void OnEndAnimation()
	{
		DestroyObject(gameObject);
	}
}
