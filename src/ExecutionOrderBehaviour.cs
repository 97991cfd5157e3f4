using UnityEngine;

/// <summary>
/// Base of the weapon scripts.
/// </summary>
public class ExecutionOrderBehaviour : MonoBehaviour {
}
