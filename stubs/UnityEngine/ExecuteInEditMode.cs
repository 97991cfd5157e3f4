// Stand-in for the Unity engine: marks a script that the editor also runs.
namespace UnityEngine {
	public class ExecuteInEditMode : System.Attribute {
	}
}
