namespace Solvonex
{
	/// <summary>
	/// The class that the controls' ToolboxBitmap attributes name; this library ships no bitmaps, so the toolbox shows its default icon.
	/// </summary>
	public sealed class ToolboxBitmaps
	{
		/// <summary>
		/// Neither class can be made; only their types are named.
		/// </summary>
		private ToolboxBitmaps()
		{
		}

		public sealed class Access
		{
			private Access()
			{
			}
		}
	}
}
