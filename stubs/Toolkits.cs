// Stand-ins for 2D Toolkit (tk2d sprites and text meshes), TextMesh Pro's TextMeshPro, the Batch SDK's model classes and
// the namespaces the game's files import (not those libraries): sprite names and texts, printed when set or committed.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A sprite collection: the sprite names it holds, each with its id.</summary>
public class tk2dSpriteCollectionData : MonoBehaviour
{
	static readonly Dictionary<string, tk2dSpriteCollectionData> all = new Dictionary<string, tk2dSpriteCollectionData>();
	internal readonly List<string> sprites = new List<string>();

	public static tk2dSpriteCollectionData Named(string name)
	{
		tk2dSpriteCollectionData c;
		if (!all.TryGetValue(name, out c)) all[name] = c = new tk2dSpriteCollectionData { collectionName = name };
		return c;
	}

	public string collectionName;

	internal int Id(string sprite)
	{
		int i = sprites.IndexOf(sprite);
		if (i < 0) { sprites.Add(sprite); i = sprites.Count - 1; }
		return i;
	}
}

public class tk2dBaseSprite : MonoBehaviour
{
	public string spriteName;
	public Color color = Color.white;
	tk2dSpriteCollectionData collection;

	public tk2dSpriteCollectionData Collection
	{
		get { return collection ?? (collection = tk2dSpriteCollectionData.Named("default")); }
		set { collection = value; }
	}

	public int spriteId { get { return Collection.Id(spriteName); } set { SetSprite(value); } }

	public int GetSpriteIdByName(string name) { return Collection.Id(name); }
	public bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection) { return Collection == spriteCollection; }

	public void SetSprite(string spriteName)
	{
		this.spriteName = spriteName;
		Collection.Id(spriteName);
		Engine.Print("sprite", name + " " + spriteName);
	}

	public void SetSprite(int newSpriteId) { SetSprite(Collection.sprites[newSpriteId]); }

	public void SetSprite(tk2dSpriteCollectionData newCollection, string spriteName)
	{
		collection = newCollection;
		SetSprite(spriteName);
	}
}

public class tk2dSprite : tk2dBaseSprite { }

/// <summary>A text mesh: text and colour take effect at Commit, which prints the text unless it was the last one committed.</summary>
public class tk2dTextMesh : MonoBehaviour
{
	public string text { get; set; } = "";
	public Color color { get; set; } = Color.white;
	public string shown = "";
	string committed = "";

	public void Commit()
	{
		shown = text;
		if (committed == text) return;
		committed = text;
		Engine.Print("text", name + ": " + text.Replace("\n", "\\n"));
	}
}

namespace tk2dHelpers { class Namespace { } }
namespace ES3Types { class Namespace { } }
namespace UnityEngine.UI { class Namespace { } }
namespace UnityEngine.Events { class Namespace { } }
namespace UnityEngine.SocialPlatforms { class Namespace { } }

namespace TMPro
{
	public class TextMeshPro : MonoBehaviour
	{
		string shown = "";

		/// <summary>Shown as soon as it is set.</summary>
		public string text
		{
			get { return shown; }
			set { shown = value ?? ""; Engine.Print("text", name + ": " + shown.Replace("\n", "\\n")); }
		}
		public float fontSize { get; set; } = 36f;
	}
}

namespace Batch
{
	public class Offer { }
	public class Feature { }
	public class CodeErrorInfo { }
}
