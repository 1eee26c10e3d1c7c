// Stand-in for Unity's UI, EventSystems and navigation types, and placeholders for the namespaces
// that only `using` lines name (Advertisements, SocialPlatforms, ImageEffects).
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform => transform as RectTransform;
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Slider : Behaviour
	{
		public float minValue, maxValue = 1;
		float current;
		public float value { get => current; set => current = Mathf.Clamp(value, minValue, maxValue); }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position { get; set; }
		public int pointerId { get; set; }
		public Camera pressEventCamera { get; set; }
	}

	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IDragHandler { void OnDrag(PointerEventData eventData); }
}

namespace UnityEngine.AI
{
	/// <summary>Walks straight toward its destination while not stopped.</summary>
	public class NavMeshAgent : Behaviour, IStepped
	{
		public float speed = 3.5f;
		public Vector3 destination { get; private set; }
		public bool isStopped { get; private set; }
		bool hasPath;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			hasPath = true;
			return true;
		}
		public void Stop() => isStopped = true;
		public void Resume() => isStopped = false;

		void IStepped.Step(float dt)
		{
			if (!enabled || isStopped || !hasPath) return;
			// Moves the position only, in a straight line, and never turns the transform, while
			// Unity's agent by default follows mesh paths and rotates to face its motion.
			transform.position = Vector3.MoveTowards(transform.position, destination, speed * dt);
		}
	}
}

namespace UnityEngine.Rendering { public enum IndexFormat { UInt16, UInt32 } }
namespace UnityEngine.Advertisements { public static class Advertisement { } }
namespace UnityEngine.SocialPlatforms { public static class Social { } }
namespace UnityStandardAssets.ImageEffects { public class ImageEffectBase { } }
