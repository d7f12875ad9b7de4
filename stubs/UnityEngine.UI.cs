// Stand-in for the engine's UI module: an Image's fill and a Text's string, drawn nowhere.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;

		/// <summary>Kept within 0 and 1, as in the engine.</summary>
		public float fillAmount
		{
			get => fill;
			set => fill = System.Math.Clamp(value, 0f, 1f);
		}
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
