// Stand-in for the Unity components and assets that the game's scripts use (colliders, character controller,
// 2D body, animator, GUI text, renderer, textures, UI text): their called members, with no physics or drawing.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	/// <summary>Moves by the motion given, with no collisions.</summary>
	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	/// <summary>No animation is played.</summary>
	public class Animator : Behaviour
	{
		public void SetTrigger(string name)
		{
		}
	}

	public class GUIText : Behaviour
	{
		public Color color;
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public enum TextureFormat
	{
		DXT1 = 10
	}

	public class Texture
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>Only here so that the scripts' import resolves.</summary>
	public class EventSystem : MonoBehaviour
	{
	}
}
