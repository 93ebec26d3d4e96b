namespace Update.Properties
{
	// Strongly typed access to Resources.resx.
	[System.Diagnostics.DebuggerNonUserCode()]
	[System.Runtime.CompilerServices.CompilerGenerated()]
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager {
			get {
				if (resourceMan == null) resourceMan = new System.Resources.ResourceManager("Update.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static System.Globalization.CultureInfo Culture { get; set; }

		internal static System.Drawing.Bitmap BackProcessBar => (System.Drawing.Bitmap)ResourceManager.GetObject("BackProcessBar", Culture);
		internal static System.Drawing.Bitmap Button_Close_h => (System.Drawing.Bitmap)ResourceManager.GetObject("Button_Close_h", Culture);
		internal static System.Drawing.Bitmap Button_Close_n => (System.Drawing.Bitmap)ResourceManager.GetObject("Button_Close_n", Culture);
		internal static System.Drawing.Bitmap Button_Min_h => (System.Drawing.Bitmap)ResourceManager.GetObject("Button_Min_h", Culture);
		internal static System.Drawing.Bitmap Button_Min_n => (System.Drawing.Bitmap)ResourceManager.GetObject("Button_Min_n", Culture);
		internal static System.Drawing.Bitmap MainFrame => (System.Drawing.Bitmap)ResourceManager.GetObject("MainFrame", Culture);
		internal static System.Drawing.Bitmap ProcessBarCount => (System.Drawing.Bitmap)ResourceManager.GetObject("ProcessBarCount", Culture);
		internal static System.Drawing.Bitmap ProcessBarDownload => (System.Drawing.Bitmap)ResourceManager.GetObject("ProcessBarDownload", Culture);
		internal static System.Drawing.Bitmap RightListButtonDC_h => (System.Drawing.Bitmap)ResourceManager.GetObject("RightListButtonDC_h", Culture);
		internal static System.Drawing.Bitmap RightListButtonDC_n => (System.Drawing.Bitmap)ResourceManager.GetObject("RightListButtonDC_n", Culture);
		internal static System.Drawing.Bitmap RightListButtonFaceBook_h => (System.Drawing.Bitmap)ResourceManager.GetObject("RightListButtonFaceBook_h", Culture);
		internal static System.Drawing.Bitmap RightListButtonFaceBook_n => (System.Drawing.Bitmap)ResourceManager.GetObject("RightListButtonFaceBook_n", Culture);
		internal static System.Drawing.Bitmap RightListButtonForum_h => (System.Drawing.Bitmap)ResourceManager.GetObject("RightListButtonForum_h", Culture);
		internal static System.Drawing.Bitmap RightListButtonForum_n => (System.Drawing.Bitmap)ResourceManager.GetObject("RightListButtonForum_n", Culture);
		internal static System.Drawing.Bitmap RightListButtonSetting_h => (System.Drawing.Bitmap)ResourceManager.GetObject("RightListButtonSetting_h", Culture);
		internal static System.Drawing.Bitmap RightListButtonSetting_n => (System.Drawing.Bitmap)ResourceManager.GetObject("RightListButtonSetting_n", Culture);
		internal static System.Drawing.Bitmap RightListButtonWeb_h => (System.Drawing.Bitmap)ResourceManager.GetObject("RightListButtonWeb_h", Culture);
		internal static System.Drawing.Bitmap RightListButtonWeb_n => (System.Drawing.Bitmap)ResourceManager.GetObject("RightListButtonWeb_n", Culture);
		internal static System.Drawing.Bitmap btn_checkbox_h => (System.Drawing.Bitmap)ResourceManager.GetObject("btn_checkbox_h", Culture);
		internal static System.Drawing.Bitmap btn_checkbox_n => (System.Drawing.Bitmap)ResourceManager.GetObject("btn_checkbox_n", Culture);
		internal static System.Drawing.Bitmap btn_start_c => (System.Drawing.Bitmap)ResourceManager.GetObject("btn_start_c", Culture);
		internal static System.Drawing.Bitmap btn_start_h => (System.Drawing.Bitmap)ResourceManager.GetObject("btn_start_h", Culture);
		internal static System.Drawing.Bitmap btn_start_n => (System.Drawing.Bitmap)ResourceManager.GetObject("btn_start_n", Culture);
		internal static System.Drawing.Bitmap btn_uncheckbox_h => (System.Drawing.Bitmap)ResourceManager.GetObject("btn_uncheckbox_h", Culture);
		internal static System.Drawing.Bitmap btn_uncheckbox_n => (System.Drawing.Bitmap)ResourceManager.GetObject("btn_uncheckbox_n", Culture);
		internal static byte[] DejaVuSans => (byte[])ResourceManager.GetObject("DejaVuSans", Culture);
		internal static byte[] DejaVuSans_Bold => (byte[])ResourceManager.GetObject("DejaVuSans_Bold", Culture);
	}
}
