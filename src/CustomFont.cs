namespace Update
{
	// The launcher's own font (DejaVu Sans, regular and bold), loaded from Properties.Resources.
	public static class CustomFont
	{
		private static System.Drawing.Text.PrivateFontCollection _fonts;
		private static System.Drawing.FontFamily _family;

		public static void InitFont()
		{
			if (_fonts != null) return;
			_fonts = new System.Drawing.Text.PrivateFontCollection();
			foreach (byte[] data in new[] { Properties.Resources.DejaVuSans, Properties.Resources.DejaVuSans_Bold }) {
				// The collection reads this memory for as long as it lives, so it is never freed.
				System.IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(data.Length);
				System.Runtime.InteropServices.Marshal.Copy(data, 0, ptr, data.Length);
				_fonts.AddMemoryFont(ptr, data.Length);
			}
			_family = _fonts.Families[0];
			// Where the same font is installed, that copy is used: Mono's libgdiplus draws no glyphs from a private collection.
			foreach (System.Drawing.FontFamily installed in System.Drawing.FontFamily.Families) {
				if (installed.Name == _family.Name) _family = installed;
			}
		}

		public static System.Drawing.Font GetFont(float size, System.Drawing.FontStyle style)
		{
			return new System.Drawing.Font(_family, size, style);
		}
	}
}
