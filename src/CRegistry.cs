/*
 * Reads and writes integer settings as DWORD values under one current-user registry key. Writing
 * creates the key if needed, and reading treats an absent key as 0.
 */
namespace Update
{
	// The launcher's settings under HKEY_CURRENT_USER\Software\SPK.
	public static class CRegistry
	{
		private const string KeyPath = @"Software\SPK";

		public static void CreateKey()
		{
			Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KeyPath).Close();
		}

		public static int GetValueInt(string name)
		{
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyPath)) {
				// A missing key and a missing value both read as 0, so an unset setting counts as
				// off.
				return key == null ? 0 : System.Convert.ToInt32(key.GetValue(name, 0));
			}
		}

		public static void Update(string name, int value)
		{
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KeyPath)) {
				key.SetValue(name, value, Microsoft.Win32.RegistryValueKind.DWord);
			}
		}
	}
}
