// Stand-in for the Unity engine's audio, animation, rendering and UI components, which are not
// rebuilt here: they keep the state that the game's scripts set, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float pitch { get; set; } = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>
	/// Keeps its parameters; a trigger reads as true through GetBool once set, as no state
	/// machine consumes it here.
	/// </summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public float speed { get; set; } = 1f;

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public bool GetBool(string name)
		{
			return parameters.TryGetValue(name, out bool value) && value;
		}

		public void SetTrigger(string name)
		{
			parameters[name] = true;
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
		public bool flipX { get; set; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class CanvasGroup : Behaviour
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = string.Empty;
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Only so that the scripts' using of this namespace resolves; they use none of its members.
	/// </summary>
	public class EventSystem : Behaviour
	{
	}
}
