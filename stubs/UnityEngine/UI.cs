// Stand-in of the game engine's UI (not the engine itself): the widgets hold their state; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Button : Behaviour { }

	public class Text : Behaviour
	{
		public string text = "";
	}
}
