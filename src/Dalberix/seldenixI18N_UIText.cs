using UnityEngine;

namespace Dalberix {
	/// <summary>
	/// Marks a text that is localised on its own, so a popup's redraw leaves it alone.
	/// </summary>
	public class seldenixI18N_UIText : MonoBehaviour {
	}
}
