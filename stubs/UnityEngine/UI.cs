// Stand-in for Unity 4.6's UI: a text and an image, with nothing drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;

		// Nothing to size without a renderer.
		public void SetNativeSize() { }
	}
}
