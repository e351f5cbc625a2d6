// Stand-in for Unity's UI Text: the text it shows.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
