using UnityEngine;

/// <summary>
/// The game's resource and hierarchy helpers.
/// </summary>
public static class seldenixUtils
{
	public static T LoadResource<T>(string path) where T : Object
	{
		return Resources.Load<T>(path);
	}

	/// <summary>
	/// The first descendant of root called name, searched depth first; inactive ones only when
	/// includeInactive is true. Null when there is none.
	/// </summary>
	public static GameObject FindInChildren(this GameObject root, string name, bool includeInactive)
	{
		foreach (Transform child in root.transform)
		{
			if (!includeInactive && !child.gameObject.activeSelf)
				continue;
			if (child.gameObject.name == name)
				return child.gameObject;
			GameObject found = FindInChildren(child.gameObject, name, includeInactive);
			if (found != null)
				return found;
		}
		return null;
	}
}
