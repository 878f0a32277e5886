using System.Drawing;

namespace BrareZo.Properties
{
	/// <summary>
	/// The bitmaps WhirlControl draws, loaded from the PNG files embedded in this assembly.
	/// </summary>
	internal class Resources
	{
		internal static Bitmap WhirlElip
		{
			get { return Load("WhirlElip.png"); }
		}

		internal static Bitmap whirlpoint
		{
			get { return Load("whirlpoint.png"); }
		}

		private static Bitmap Load(string name)
		{
			return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("BrareZo.Resources." + name));
		}
	}
}
