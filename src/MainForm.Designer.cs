using System;
using System.Windows.Forms;

namespace Update
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox picTitleCenter;
		private System.Windows.Forms.PictureBox picBtnStart;
		private System.Windows.Forms.PictureBox picBackBar1;
		private System.Windows.Forms.PictureBox picBackBar2;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.ProgressBar progressBar2;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblRateDown;
		private System.Windows.Forms.Label lblRateCount;
		private System.Windows.Forms.PictureBox picBtnMin;
		private System.Windows.Forms.PictureBox picBtnClose;
		private System.Windows.Forms.PictureBox picChkWindowMode;
		private System.Windows.Forms.Label lbWindowsMode;
		private System.Windows.Forms.PictureBox picBtnWeb;
		private System.Windows.Forms.PictureBox picBtnForum;
		private System.Windows.Forms.PictureBox picBtnDC;
		private System.Windows.Forms.PictureBox picBtnFaceBook;
		private System.Windows.Forms.PictureBox picBtnSetting;

		public System.Windows.Forms.WebBrowser webBrowser1;

		private System.Drawing.Bitmap _bgBitmap;
		private bool _isWindowMode;
		private bool _chkHover;
		private System.Windows.Forms.Timer _uiTimer;
		private volatile int _currentFileProgress;
		private volatile bool _isDownloading;

		protected override System.Windows.Forms.CreateParams CreateParams {
			get {
				System.Windows.Forms.CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x80000; // WS_EX_LAYERED
				return cp;
			}
		}

		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) { }
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) { }
		protected override void OnMove(EventArgs e) {
			base.OnMove(e);
			BlitLayered();
		}
		protected override void OnShown(EventArgs e) {
			base.OnShown(e);
			BlitLayered();
		}

		internal void BlitLayered() {
			if (!this.IsHandleCreated || _bgBitmap == null)
				return;

			int width = _bgBitmap.Width;
			int height = _bgBitmap.Height;

			using (System.Drawing.Bitmap composed = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb)) {
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(composed)) {
					// Vẽ nền
					g.DrawImage(_bgBitmap, 0, 0);

					if (picBtnStart != null && picBtnStart.Visible && picBtnStart.Image != null) g.DrawImage(picBtnStart.Image, picBtnStart.Bounds);
					if (picBtnMin != null && picBtnMin.Visible && picBtnMin.Image != null) g.DrawImage(picBtnMin.Image, picBtnMin.Bounds);
					if (picBtnClose != null && picBtnClose.Visible && picBtnClose.Image != null) g.DrawImage(picBtnClose.Image, picBtnClose.Bounds);
					if (picBtnWeb != null && picBtnWeb.Visible && picBtnWeb.Image != null) g.DrawImage(picBtnWeb.Image, picBtnWeb.Bounds);
					if (picBtnForum != null && picBtnForum.Visible && picBtnForum.Image != null) g.DrawImage(picBtnForum.Image, picBtnForum.Bounds);
					if (picBtnDC != null && picBtnDC.Visible && picBtnDC.Image != null) g.DrawImage(picBtnDC.Image, picBtnDC.Bounds);
					if (picBtnFaceBook != null && picBtnFaceBook.Visible && picBtnFaceBook.Image != null) g.DrawImage(picBtnFaceBook.Image, picBtnFaceBook.Bounds);
					if (picBtnSetting != null && picBtnSetting.Visible && picBtnSetting.Image != null) g.DrawImage(picBtnSetting.Image, picBtnSetting.Bounds);

					if (webBrowser1 != null && webBrowser1.IsHandleCreated) {
						try {
							using (System.Drawing.Bitmap browserImage = new System.Drawing.Bitmap(webBrowser1.Width, webBrowser1.Height)) {
								using (System.Drawing.Graphics bg = System.Drawing.Graphics.FromImage(browserImage)) {
									bg.Clear(System.Drawing.Color.White);
									IntPtr hdc = bg.GetHdc();
									try {
										RECT r = new RECT { Left = 0, Top = 0, Right = webBrowser1.Width, Bottom = webBrowser1.Height };
										object oleObj = webBrowser1.ActiveXInstance;
										if (oleObj != null) {
											IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(oleObj);
											try {
												OleDraw(pUnk, 1, hdc, ref r);
											} finally {
												System.Runtime.InteropServices.Marshal.Release(pUnk); // giải phóng COM
											}
										}
									} finally {
										bg.ReleaseHdc(hdc);
									}
								}
								g.DrawImage(browserImage, webBrowser1.Location);
							}
						} catch { }
					}

					if (picChkWindowMode != null && picChkWindowMode.Visible) {
						System.Drawing.Bitmap chkImg;
						if (_isWindowMode) chkImg = _chkHover ? Properties.Resources.btn_checkbox_h : Properties.Resources.btn_checkbox_n;
						else chkImg = _chkHover ? Properties.Resources.btn_uncheckbox_h : Properties.Resources.btn_uncheckbox_n;
						g.DrawImage(chkImg, picChkWindowMode.Bounds);
					}

					if (picBackBar1 != null && picBackBar1.Visible) {
						g.DrawImage(Properties.Resources.BackProcessBar, picBackBar1.Bounds);
						int p1 = progressBar1.Maximum > 0 ? (int)((float)progressBar1.Value / progressBar1.Maximum * 100) : 0;
						if (p1 > 0) {
							float percent = p1 / 100f;
							int fillW = (int)(picBackBar1.Width * percent);
							if (fillW > 0) {
								System.Drawing.Rectangle fillSrc = new System.Drawing.Rectangle(0, 0, (int)(Properties.Resources.ProcessBarDownload.Width * percent), Properties.Resources.ProcessBarDownload.Height);
								System.Drawing.Rectangle fillDest = new System.Drawing.Rectangle(picBackBar1.Left, picBackBar1.Top, fillW, picBackBar1.Height);
								g.DrawImage(Properties.Resources.ProcessBarDownload, fillDest, fillSrc, System.Drawing.GraphicsUnit.Pixel);
							}
						}
						using (System.Drawing.Font f = CustomFont.GetFont(8.25f, System.Drawing.FontStyle.Bold)) {
							string txt = p1.ToString() + "%";
							System.Drawing.SizeF sz = g.MeasureString(txt, f);
							float x = lblRateDown.Left;
							float y = lblRateDown.Top + (lblRateDown.Height - sz.Height) / 2;
							g.DrawString(txt, f, System.Drawing.Brushes.Black, x + 1, y + 1);
							g.DrawString(txt, f, System.Drawing.Brushes.White, x, y);
						}
					}

					if (picBackBar2 != null && picBackBar2.Visible) {
						g.DrawImage(Properties.Resources.BackProcessBar, picBackBar2.Bounds);
						int p2 = progressBar2.Maximum > 0 ? (int)((float)progressBar2.Value / progressBar2.Maximum * 100) : 0;
						if (p2 > 0) {
							float percent = p2 / 100f;
							int fillW = (int)(picBackBar2.Width * percent);
							if (fillW > 0) {
								System.Drawing.Rectangle fillSrc = new System.Drawing.Rectangle(0, 0, (int)(Properties.Resources.ProcessBarCount.Width * percent), Properties.Resources.ProcessBarCount.Height);
								System.Drawing.Rectangle fillDest = new System.Drawing.Rectangle(picBackBar2.Left, picBackBar2.Top, fillW, picBackBar2.Height);
								g.DrawImage(Properties.Resources.ProcessBarCount, fillDest, fillSrc, System.Drawing.GraphicsUnit.Pixel);
							}
						}
						using (System.Drawing.Font f = CustomFont.GetFont(8.25f, System.Drawing.FontStyle.Bold)) {
							string txt = p2.ToString() + "%";
							System.Drawing.SizeF sz = g.MeasureString(txt, f);
							float x = lblRateCount.Left;
							float y = lblRateCount.Top + (lblRateCount.Height - sz.Height) / 2;
							g.DrawString(txt, f, System.Drawing.Brushes.Black, x + 1, y + 1);
							g.DrawString(txt, f, System.Drawing.Brushes.White, x, y);
						}
					}

					if (lblStatus != null && lblStatus.Visible && !string.IsNullOrEmpty(lblStatus.Text)) {
						System.Drawing.Rectangle rect = lblStatus.Bounds;
						using (System.Drawing.Font f = CustomFont.GetFont(9.25f, System.Drawing.FontStyle.Regular)) {
							System.Drawing.SizeF sz = g.MeasureString(lblStatus.Text, f);
							float x = rect.X;
							float y = rect.Y + (rect.Height - sz.Height) / 2;
							g.DrawString(lblStatus.Text, f, System.Drawing.Brushes.WhiteSmoke, x, y);
						}
					}
					if (lbWindowsMode != null && !string.IsNullOrEmpty(lbWindowsMode.Text)) {
						System.Drawing.Rectangle rect = lbWindowsMode.Bounds;
						using (System.Drawing.Font f = CustomFont.GetFont(8.25f, System.Drawing.FontStyle.Regular)) {
							System.Drawing.SizeF sz = g.MeasureString(lbWindowsMode.Text, f);
							float x = rect.X;
							float y = rect.Y + (rect.Height - sz.Height) / 2;
							g.DrawString(lbWindowsMode.Text, f, System.Drawing.Brushes.WhiteSmoke, x, y);
						}
					}
				}

				System.Drawing.Imaging.BitmapData bmpData = composed.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				byte[] pixels = new byte[bmpData.Stride * height];
				System.Runtime.InteropServices.Marshal.Copy(bmpData.Scan0, pixels, 0, pixels.Length);
				composed.UnlockBits(bmpData);
				for (int i = 0; i < pixels.Length; i += 4) {
					byte a = pixels[i + 3];
					if (a < 255) {
						pixels[i] = (byte)(pixels[i] * a / 255);
						pixels[i + 1] = (byte)(pixels[i + 1] * a / 255);
						pixels[i + 2] = (byte)(pixels[i + 2] * a / 255);
					}
				}

				BITMAPINFO bmi = new BITMAPINFO {
					biSize = 40,
					biWidth = width,
					biHeight = -height,
					biPlanes = 1,
					biBitCount = 32
				};

				IntPtr screenDc = GetDC(IntPtr.Zero);
				IntPtr memDc = CreateCompatibleDC(screenDc);
				IntPtr hBitmap = CreateDIBSection(screenDc, ref bmi, 0, out IntPtr ppvBits, IntPtr.Zero, 0);

				if (hBitmap != IntPtr.Zero && ppvBits != IntPtr.Zero) {
					IntPtr oldBitmap = SelectObject(memDc, hBitmap);
					System.Runtime.InteropServices.Marshal.Copy(pixels, 0, ppvBits, pixels.Length);

					BLENDFUNCTION blend = new BLENDFUNCTION {
						BlendOp = 0, BlendFlags = 0, SourceConstantAlpha = 255, AlphaFormat = 1
					};

					System.Drawing.Point topPos = new System.Drawing.Point(this.Left, this.Top);
					System.Drawing.Point pSrc = System.Drawing.Point.Empty;
					System.Drawing.Size sizeForm = new System.Drawing.Size(width, height);

					UpdateLayeredWindow(this.Handle, screenDc, ref topPos, ref sizeForm, memDc, ref pSrc, 0, ref blend, 2);

					SelectObject(memDc, oldBitmap);
					DeleteObject(hBitmap);
				}

				DeleteDC(memDc);
				ReleaseDC(IntPtr.Zero, screenDc);
			}
		}

		[System.Runtime.InteropServices.DllImport("gdi32.dll")] private static extern IntPtr CreateCompatibleDC(IntPtr hDC);
		[System.Runtime.InteropServices.DllImport("gdi32.dll")] private static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObj);
		[System.Runtime.InteropServices.DllImport("gdi32.dll")] private static extern bool DeleteDC(IntPtr hDC);
		[System.Runtime.InteropServices.DllImport("gdi32.dll")] private static extern bool DeleteObject(IntPtr hObj);
		[System.Runtime.InteropServices.DllImport("user32.dll")] private static extern IntPtr GetDC(IntPtr hWnd);
		[System.Runtime.InteropServices.DllImport("user32.dll")] private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		[System.Runtime.InteropServices.DllImport("gdi32.dll")] private static extern IntPtr CreateDIBSection(IntPtr hdc, [System.Runtime.InteropServices.In] ref BITMAPINFO pbmi, uint use, out IntPtr ppvBits, IntPtr hSect, uint off);
		[System.Runtime.InteropServices.DllImport("user32.dll")] private static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref System.Drawing.Point dst, ref System.Drawing.Size sz, IntPtr hdcSrc, ref System.Drawing.Point src, int key, ref BLENDFUNCTION bf, int flags);

		private struct BITMAPINFO { public int biSize, biWidth, biHeight; public short biPlanes, biBitCount; public int biCompression, biSizeImage, biXPpm, biYPpm, biClrUsed, biClrImportant; }
		private struct BLENDFUNCTION { public byte BlendOp, BlendFlags, SourceConstantAlpha, AlphaFormat; }

		public struct RECT {
			public int Left, Top, Right, Bottom;
		}

		[System.Runtime.InteropServices.DllImport("ole32.dll")]
		private static extern int OleDraw(IntPtr pUnk, int dwAspect, IntPtr hdcDraw,
											ref RECT lprcBounds);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);


		public MainForm()
		{
			SetIEVersion();

			try {
				string updPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update.exe");
				if (System.IO.File.Exists(updPath)) System.IO.File.Delete(updPath);
			} catch { }

			InitializeComponent();

			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

			_bgBitmap = new System.Drawing.Bitmap(Properties.Resources.MainFrame);
			this.Size = new System.Drawing.Size(_bgBitmap.Width, _bgBitmap.Height);

			CustomFont.InitFont();
			EnableMoveForm(this, this);

			picTitleCenter.Visible = false;
			picBackBar1.Visible = true;
			picBackBar2.Visible = true;

			progressBar1.Minimum = 0;
			progressBar1.Maximum = 100;
			progressBar1.Value = 100;

			progressBar2.Minimum = 0;
			progressBar2.Maximum = 100;
			progressBar2.Value = 100;

			lblStatus.Visible = true;
			lblStatus.Text = "Waiting...";

			#region START BUTTON
			picBtnStart.MouseEnter += (s, e) => { picBtnStart.Image = Properties.Resources.btn_start_h; BlitLayered(); };
			picBtnStart.MouseLeave += (s, e) => { picBtnStart.Image = Properties.Resources.btn_start_n; BlitLayered(); };
			picBtnStart.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) { picBtnStart.Image = Properties.Resources.btn_start_c; BlitLayered(); } };
			picBtnStart.MouseUp += async (s, e) => {
				if (e.Button == MouseButtons.Left) {
					picBtnStart.Image = Properties.Resources.btn_start_h;
					picBtnStart.Enabled = false;
					await RunUpdateAndLaunch();
				}
			};
			#endregion START BUTTON

			#region MIN / CLOSE BUTTON
			picBtnMin.MouseEnter += (s, e) => { picBtnMin.Image = Properties.Resources.Button_Min_h; BlitLayered(); };
			picBtnMin.MouseLeave += (s, e) => { picBtnMin.Image = Properties.Resources.Button_Min_n; BlitLayered(); };
			picBtnMin.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) { picBtnMin.Image = Properties.Resources.Button_Min_h; BlitLayered(); } };
			picBtnMin.MouseUp += (s, e) => { if (e.Button == MouseButtons.Left) { picBtnMin.Image = Properties.Resources.Button_Min_n; BlitLayered(); this.WindowState = FormWindowState.Minimized; } };

			picBtnClose.MouseEnter += (s, e) => { picBtnClose.Image = Properties.Resources.Button_Close_h; BlitLayered(); };
			picBtnClose.MouseLeave += (s, e) => { picBtnClose.Image = Properties.Resources.Button_Close_n; BlitLayered(); };
			picBtnClose.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) { picBtnClose.Image = Properties.Resources.Button_Close_h; BlitLayered(); } };
			picBtnClose.MouseUp += (s, e) => { if (e.Button == MouseButtons.Left) { picBtnClose.Image = Properties.Resources.Button_Close_n; BlitLayered(); this.Close(); } };
			#endregion MIN / CLOSE BUTTON

			#region WINDOWS MODE
			CRegistry.CreateKey();

			// Đọc giá trị và gán mượt mà
			_isWindowMode = CRegistry.GetValueInt("WindowMode") != 0;

			picChkWindowMode.MouseEnter += (s, e) => { _chkHover = true; BlitLayered(); };
			picChkWindowMode.MouseLeave += (s, e) => { _chkHover = false; BlitLayered(); };
			picChkWindowMode.Click += (s, e) => {
				_isWindowMode = !_isWindowMode;
				CRegistry.Update("WindowMode", _isWindowMode ? 1 : 0);
				BlitLayered();
			};
			#endregion WINDOWS MODE

			#region RIGHT LIST BUTTON

			#region WEB BUTTON
			picBtnWeb.MouseEnter += (s, e) => { picBtnWeb.Image = Properties.Resources.RightListButtonWeb_h; BlitLayered(); };
			picBtnWeb.MouseLeave += (s, e) => { picBtnWeb.Image = Properties.Resources.RightListButtonWeb_n; BlitLayered(); };
			picBtnWeb.Click += (s, e) => { try { System.Diagnostics.Process.Start(WebUrl); } catch { } };
			#endregion WEB BUTTON


			#region FORUM BUTTON
			picBtnForum.MouseEnter += (s, e) => { picBtnForum.Image = Properties.Resources.RightListButtonForum_h; BlitLayered(); };
			picBtnForum.MouseLeave += (s, e) => { picBtnForum.Image = Properties.Resources.RightListButtonForum_n; BlitLayered(); };
			picBtnForum.Click += (s, e) => { try { System.Diagnostics.Process.Start(ForumUrl); } catch { } };
			#endregion FORUM BUTTON


			#region DISCORD BUTTON
			picBtnDC.MouseEnter += (s, e) => { picBtnDC.Image = Properties.Resources.RightListButtonDC_h; BlitLayered(); };
			picBtnDC.MouseLeave += (s, e) => { picBtnDC.Image = Properties.Resources.RightListButtonDC_n; BlitLayered(); };
			picBtnDC.Click += (s, e) => { try { System.Diagnostics.Process.Start(DiscordUrl); } catch { } };
			#endregion DISCORD BUTTON


			#region FACEBOOK BUTTON
			picBtnFaceBook.MouseEnter += (s, e) => { picBtnFaceBook.Image = Properties.Resources.RightListButtonFaceBook_h; BlitLayered(); };
			picBtnFaceBook.MouseLeave += (s, e) => { picBtnFaceBook.Image = Properties.Resources.RightListButtonFaceBook_n; BlitLayered(); };
			picBtnFaceBook.Click += (s, e) => { try { System.Diagnostics.Process.Start(FacebookUrl); } catch { } };
			#endregion FACEBOOK BUTTON


			#region SETTING BUTTON
			picBtnSetting.MouseEnter += (s, e) => { picBtnSetting.Image = Properties.Resources.RightListButtonSetting_h; BlitLayered(); };
			picBtnSetting.MouseLeave += (s, e) => { picBtnSetting.Image = Properties.Resources.RightListButtonSetting_n; BlitLayered(); };
			picBtnSetting.Click += (s, e) => { using (Setting frm = new Setting()) { frm.ShowDialog(); } _isWindowMode = CRegistry.GetValueInt("WindowMode") != 0; BlitLayered(); };
			#endregion SETTING BUTTON

			#endregion RIGHT LIST BUTTON

			#region KEYPRESS
			KeyPreview = true;
			this.KeyDown += (s, ev) => {
				if (ev.KeyCode == Keys.Escape) this.Close();
			};
			#endregion KEYPRESS

			webBrowser1.Size = new System.Drawing.Size(881, 334);
			webBrowser1.ScrollBarsEnabled = false;
			webBrowser1.AllowWebBrowserDrop = false;
			webBrowser1.ScriptErrorsSuppressed = true;

			webBrowser1.Visible = true;

			webBrowser1.DocumentCompleted += (s, ev) => {
				try {
					if (webBrowser1.Document != null && webBrowser1.Document.Body != null) {
						webBrowser1.Document.Body.Style = "margin:0px;padding:0px;overflow:hidden;background-color:transparent;";
					}
				} catch { }
				BlitLayered();
			};

			_uiTimer = new System.Windows.Forms.Timer();
			_uiTimer.Interval = 33;
			_uiTimer.Tick += (s, ev) => {
				if (_isDownloading) {
					progressBar1.Value = _currentFileProgress;
				}
				BlitLayered();
			};
			_uiTimer.Start();

			LoadiUSpk();
		}

		private void SetStatus(string text) {
			if (lblStatus != null) lblStatus.Text = text;
			BlitLayered();
		}

		#region DIRECT UI
		public static void EnableMoveForm(Control control, Form form)
		{
			control.MouseDown += (s, e) => {
				if (e.Button == MouseButtons.Left && e.Clicks == 1) {
					ReleaseCapture();
					SendMessage(form.Handle, 0xa1, 0x2, 0);
				}
			};
		}
		#endregion DIRECT UI

		private string BaseUrl = "";
		private string WebUrl = "http://ixterio.net";
		private string ForumUrl = "http://ixterio.net/forum";
		private string DiscordUrl = "http://ixterio.net/DC";
		private string FacebookUrl = "http://ixterio.net/facebook";
		private string NewsUrl = "";
		private void LoadiUSpk()
		{
			this.BaseUrl = "";
			try {
				string spkPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iU.spk");
				if (!System.IO.File.Exists(spkPath)) return;
				byte[] encryptedData = System.IO.File.ReadAllBytes(spkPath);

				if (encryptedData.Length == 0) return;
				byte[] plainBytes = XorData(encryptedData);

				string content = System.Text.Encoding.UTF8.GetString(plainBytes).Trim();
				string[] lines = content.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

				if (lines.Length > 0) {
					string baseUpdate = lines[0].Trim();
					if (!string.IsNullOrEmpty(baseUpdate)) {
						if (!baseUpdate.EndsWith("/")) baseUpdate += "/";
						this.BaseUrl = baseUpdate;
					}
				}

				if (lines.Length > 1 && !string.IsNullOrEmpty(lines[1])) {
					NewsUrl = lines[1].Trim();
					webBrowser1.Navigate(this.NewsUrl);
				}

				if (lines.Length > 2 && !string.IsNullOrEmpty(lines[2])) WebUrl = lines[2].Trim();
				if (lines.Length > 3 && !string.IsNullOrEmpty(lines[3])) ForumUrl = lines[3].Trim();
				if (lines.Length > 4 && !string.IsNullOrEmpty(lines[4])) DiscordUrl = lines[4].Trim();
				if (lines.Length > 5 && !string.IsNullOrEmpty(lines[5])) FacebookUrl = lines[5].Trim();

			} catch { }
		}

		private void MainForm_Shown(object sender, System.EventArgs e)
		{
			BlitLayered();
		}

		private async System.Threading.Tasks.Task RunUpdateAndLaunch()
		{
			progressBar1.Maximum = 100;
			progressBar1.Value = 0;
			progressBar2.Maximum = 100;
			progressBar2.Value = 0;
			lblStatus.Text = "Checking...";
			BlitLayered();

			System.Net.ServicePointManager.SecurityProtocol =
				System.Net.SecurityProtocolType.Tls |
				System.Net.SecurityProtocolType.Tls11 |
				System.Net.SecurityProtocolType.Tls12;

			try {
				LoadiUSpk();
			} catch { }

			if (string.IsNullOrEmpty(BaseUrl)) {
				SetStatus("Error: Update information was not found (iU.spk).");
				System.Windows.Forms.MessageBox.Show("The update configuration was not found.\nPlease check the iU.spk file.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				picBtnStart.Enabled = true;
				return;
			}

			SetStatus("Checking...");
			progressBar1.Value = 0;
			progressBar2.Value = 0;
			await System.Threading.Tasks.Task.Delay(500);

			try {
				string spkUrl = BaseUrl + "SPK.txt";
				var filesToUpdate = new System.Collections.Generic.List<string[]>();

				using (System.Net.WebClient client = new System.Net.WebClient()) {
					client.Headers.Add(System.Net.HttpRequestHeader.UserAgent, "Mozilla/5.0");

					string spkContent = "";
					try {
						spkContent = await client.DownloadStringTaskAsync(spkUrl);
					} catch (Exception ex) {
						SetStatus("Error: Unable to connect to the update server.");
						System.Windows.Forms.MessageBox.Show("Unable to download the update list.\n" + ex.Message, "Connection Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						picBtnStart.Enabled = true;
						return;
					}

					string[] lines = spkContent.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
					foreach (var line in lines) {
						var parts = line.Split(new[] { ';' });
						if (parts.Length >= 3) {
							string rawFileName = parts[0];
							string remoteHash = parts[1];
							long remoteSize;
							if (!long.TryParse(parts[2], out remoteSize)) remoteSize = -1;

							string safeFileName = rawFileName;
							if (rawFileName.StartsWith("http", StringComparison.OrdinalIgnoreCase)) {
								try {
									Uri uri = new Uri(rawFileName);
									safeFileName = System.IO.Path.GetFileName(uri.LocalPath);
								} catch { }
							} else {
								safeFileName = safeFileName.Replace("/", "\\");
							}

							string localFilePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, safeFileName);
							bool match = false;
							if (System.IO.File.Exists(localFilePath)) {
								System.IO.FileInfo fi = new System.IO.FileInfo(localFilePath);
								if (fi.Length == remoteSize) {
									string localHash = await System.Threading.Tasks.Task.Run(() => GetHash(localFilePath));
									if (localHash.Equals(remoteHash, StringComparison.OrdinalIgnoreCase)) match = true;
								}
							}

							if (!match) filesToUpdate.Add(new[] { rawFileName, safeFileName });
						}
					}

					if (filesToUpdate.Count > 0) {
						System.Diagnostics.Process[] enginesToKill = System.Diagnostics.Process.GetProcessesByName("Engine");
						if (enginesToKill.Length > 0) {
							DialogResult res = System.Windows.Forms.MessageBox.Show(
								"The game must be closed before installing the new version.\n\n" +
								"Click Yes: Close the game and continue updating.\n" +
								"Click No: Continue downloading (files currently in use cannot be updated).",
								"Confirm Update", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

							if (res == DialogResult.Yes) {
								try {
									foreach (var p in enginesToKill) {
										if (!p.HasExited) {
											p.Kill();
											p.WaitForExit(3000);
										}
									}
								} catch { }
							}
						}

						int totalFiles = filesToUpdate.Count;
						progressBar1.Value = 0;
						progressBar2.Value = 0;
						progressBar2.Maximum = totalFiles;
						SetStatus("Downloading the update...");
						await System.Threading.Tasks.Task.Delay(1000);

						_isDownloading = true;
						int currentFileIndex = 0;
						Exception downloadError = null;

						foreach (var fileInfo in filesToUpdate) {
							string rawFileName = fileInfo[0];
							string safeFileName = fileInfo[1];
							string localFilePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, safeFileName);
							string url = rawFileName.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? rawFileName : BaseUrl + rawFileName;

							string parentDir = System.IO.Path.GetDirectoryName(localFilePath);
							if (!string.IsNullOrEmpty(parentDir) && !System.IO.Directory.Exists(parentDir))
								System.IO.Directory.CreateDirectory(parentDir);

							SetStatus(string.Format("Downloading: {0}/{1} - {2}...", currentFileIndex + 1, totalFiles, safeFileName));

							try {
								await DownloadFileAsync(url, localFilePath);
							} catch (Exception ex) {
								if (downloadError == null) downloadError = ex;
							}

							currentFileIndex += 1;
							progressBar2.Value = currentFileIndex;
						}

						_isDownloading = false;
						if (downloadError != null) throw downloadError;
						SetStatus("The data was updated successfully!");
						progressBar1.Value = 100;
						progressBar2.Value = progressBar2.Maximum;
						BlitLayered();
						await System.Threading.Tasks.Task.Delay(1000);
					} else {
						SetStatus("The application is already up to date.");
						progressBar1.Value = 100;
						progressBar2.Value = 100;
						BlitLayered();
						await System.Threading.Tasks.Task.Delay(1000);
					}
				}

				if (System.IO.File.Exists(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Engine.exe"))) {
					LaunchGame();
					this.Close();
				} else {
					SetStatus("Error: Engine.exe was not found after the update.");
					System.Windows.Forms.MessageBox.Show("Engine.exe was not found.\nPlease check the update list on the server (SPK.txt).", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					picBtnStart.Enabled = true;
				}
			} catch (Exception ex) {
				SetStatus("Error: " + ex.Message);
				System.Windows.Forms.MessageBox.Show("An error occurred during the update.\n" + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				picBtnStart.Enabled = true;
			}
		}

		private async System.Threading.Tasks.Task DownloadFileAsync(string url, string localPath)
		{
			_currentFileProgress = 0;
			await System.Threading.Tasks.Task.Run(() => {
				System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
				request.UserAgent = "Mozilla/5.0";
				request.Timeout = 60000;
				request.ReadWriteTimeout = 60000;

				using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse()) {
					using (System.IO.Stream responseStream = response.GetResponseStream()) {
						using (System.IO.FileStream fs = new System.IO.FileStream(localPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None, 81920)) {
							long totalBytes = response.ContentLength;
							byte[] buffer = new byte[81920];
							long bytesCopied = 0;
							int bytesRead;
							while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0) {
								fs.Write(buffer, 0, bytesRead);
								bytesCopied += bytesRead;
								if (totalBytes > 0) {
									_currentFileProgress = (int)(bytesCopied * 100 / totalBytes);
								}
							}
							if (totalBytes > 0 && bytesCopied < totalBytes) throw new System.IO.IOException("The connection was closed before the download finished.");
						}
					}
				}
			});
			_currentFileProgress = 100;
		}

		private void LaunchGame()
		{
			try {
				System.Diagnostics.Process.Start(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Engine.exe"), "SPKLaunch");
			} catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show("Unable to run Engine.exe: " + ex.Message);
			}
		}

		private byte[] XorData(byte[] data)
		{
			byte[] key = new byte[] { 0x00, 0x00, 0x00, 0x00 };
			byte[] result = new byte[data.Length];
			for (int i = 0; i < data.Length; i++) {
				result[i] = (byte)(data[i] ^ key[i % key.Length]);
			}
			return result;
		}

		private void SetIEVersion()
		{
			try {
				string appName = System.IO.Path.GetFileName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

				string[] subKeys = {
					@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION",
					@"Software\Wow6432Node\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION",
					@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_96DPI_PIXEL",
					@"Software\Wow6432Node\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_96DPI_PIXEL"
				};

				foreach (string sub in subKeys) {
					try {
						using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(sub)) {
							if (key != null) {
								if (sub.Contains("EMULATION")) {
									key.SetValue(appName, 11001, Microsoft.Win32.RegistryValueKind.DWord);
								} else {
									key.SetValue(appName, 1, Microsoft.Win32.RegistryValueKind.DWord); 
								}
							}
						}
					} catch { }
				}
			} catch { }
		}

		private string GetHash(string fileName)
		{
			if (string.IsNullOrEmpty(fileName)) return string.Empty;

			try {
				CRC crc = new CRC();
				string result = string.Empty;

				using (System.IO.FileStream fs = System.IO.File.Open(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite)) {
					byte[] hash = crc.ComputeHash(fs);
					foreach (byte b in hash) {
						result += b.ToString("x2").ToUpper();
					}
				}

				return result;
			} catch {
				return string.Empty; 
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			picTitleCenter = new System.Windows.Forms.PictureBox();
			picBtnStart = new System.Windows.Forms.PictureBox();
			picBackBar1 = new System.Windows.Forms.PictureBox();
			picBackBar2 = new System.Windows.Forms.PictureBox();
			progressBar1 = new System.Windows.Forms.ProgressBar();
			progressBar2 = new System.Windows.Forms.ProgressBar();
			lblStatus = new System.Windows.Forms.Label();
			lblRateDown = new System.Windows.Forms.Label();
			lblRateCount = new System.Windows.Forms.Label();
			picBtnMin = new System.Windows.Forms.PictureBox();
			picBtnClose = new System.Windows.Forms.PictureBox();
			picChkWindowMode = new System.Windows.Forms.PictureBox();
			lbWindowsMode = new System.Windows.Forms.Label();
			picBtnWeb = new System.Windows.Forms.PictureBox();
			picBtnForum = new System.Windows.Forms.PictureBox();
			picBtnDC = new System.Windows.Forms.PictureBox();
			picBtnFaceBook = new System.Windows.Forms.PictureBox();
			picBtnSetting = new System.Windows.Forms.PictureBox();
			webBrowser1 = new System.Windows.Forms.WebBrowser();

			((System.ComponentModel.ISupportInitialize)picTitleCenter).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBtnStart).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBackBar1).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBackBar2).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBtnMin).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBtnClose).BeginInit();
			((System.ComponentModel.ISupportInitialize)picChkWindowMode).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBtnWeb).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBtnForum).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBtnDC).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBtnFaceBook).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBtnSetting).BeginInit();
			SuspendLayout();

			picTitleCenter.Image = (System.Drawing.Image)(resources.GetObject("picTitleCenter.Image"));
			picTitleCenter.Location = new System.Drawing.Point(0, 0);
			picTitleCenter.Name = "picTitleCenter";
			picTitleCenter.Size = new System.Drawing.Size(980, 550);
			picTitleCenter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			picTitleCenter.TabIndex = 0;
			picTitleCenter.TabStop = false;

			picBtnStart.Cursor = System.Windows.Forms.Cursors.Hand;
			picBtnStart.Image = (System.Drawing.Image)(resources.GetObject("picBtnStart.Image"));
			picBtnStart.Location = new System.Drawing.Point(694, 456);
			picBtnStart.Name = "picBtnStart";
			picBtnStart.Size = new System.Drawing.Size(200, 70);
			picBtnStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			picBtnStart.TabIndex = 10;
			picBtnStart.TabStop = false;

			picBackBar1.Image = (System.Drawing.Image)(resources.GetObject("picBackBar1.Image"));
			picBackBar1.Location = new System.Drawing.Point(133, 471);
			picBackBar1.Name = "picBackBar1";
			picBackBar1.Size = new System.Drawing.Size(520, 20);
			picBackBar1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			picBackBar1.TabIndex = 20;
			picBackBar1.TabStop = false;
			picBackBar1.Visible = false;

			picBackBar2.Image = (System.Drawing.Image)(resources.GetObject("picBackBar2.Image"));
			picBackBar2.Location = new System.Drawing.Point(133, 491);
			picBackBar2.Name = "picBackBar2";
			picBackBar2.Size = new System.Drawing.Size(520, 20);
			picBackBar2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			picBackBar2.TabIndex = 21;
			picBackBar2.TabStop = false;
			picBackBar2.Visible = false;

			progressBar1.Location = new System.Drawing.Point(612, 446);
			progressBar1.Name = "progressBar1";
			progressBar1.Size = new System.Drawing.Size(38, 23);
			progressBar1.TabIndex = 30;
			progressBar1.Visible = false;

			progressBar2.Location = new System.Drawing.Point(656, 446);
			progressBar2.Name = "progressBar2";
			progressBar2.Size = new System.Drawing.Size(38, 23);
			progressBar2.TabIndex = 31;
			progressBar2.Visible = false;

			lblStatus.Location = new System.Drawing.Point(150, 453);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new System.Drawing.Size(456, 20);
			lblStatus.TabIndex = 40;
			lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblStatus.Visible = false;

			lblRateDown.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			lblRateDown.Location = new System.Drawing.Point(649, 471);
			lblRateDown.Name = "lblRateDown";
			lblRateDown.Size = new System.Drawing.Size(45, 18);
			lblRateDown.TabIndex = 41;
			lblRateDown.Text = "0%";
			lblRateDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblRateDown.Visible = false;

			lblRateCount.BackColor = System.Drawing.Color.Transparent;
			lblRateCount.ForeColor = System.Drawing.Color.White;
			lblRateCount.Location = new System.Drawing.Point(649, 491);
			lblRateCount.Name = "lblRateCount";
			lblRateCount.Size = new System.Drawing.Size(45, 19);
			lblRateCount.TabIndex = 42;
			lblRateCount.Text = "0%";
			lblRateCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblRateCount.Visible = false;

			picBtnMin.Cursor = System.Windows.Forms.Cursors.Hand;
			picBtnMin.Image = global::Update.Properties.Resources.Button_Min_n;
			picBtnMin.Location = new System.Drawing.Point(842, 36);
			picBtnMin.Name = "picBtnMin";
			picBtnMin.Size = new System.Drawing.Size(20, 20);
			picBtnMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picBtnMin.TabIndex = 50;
			picBtnMin.TabStop = false;

			picBtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			picBtnClose.Image = global::Update.Properties.Resources.Button_Close_n;
			picBtnClose.Location = new System.Drawing.Point(868, 33);
			picBtnClose.Name = "picBtnClose";
			picBtnClose.Size = new System.Drawing.Size(26, 26);
			picBtnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picBtnClose.TabIndex = 51;
			picBtnClose.TabStop = false;

			picChkWindowMode.Cursor = System.Windows.Forms.Cursors.Hand;
			picChkWindowMode.Image = global::Update.Properties.Resources.btn_checkbox_n;
			picChkWindowMode.Location = new System.Drawing.Point(138, 507);
			picChkWindowMode.Name = "picChkWindowMode";
			picChkWindowMode.Size = new System.Drawing.Size(30, 30);
			picChkWindowMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picChkWindowMode.TabIndex = 60;
			picChkWindowMode.TabStop = false;

			lbWindowsMode.BackColor = System.Drawing.Color.Transparent;
			lbWindowsMode.ForeColor = System.Drawing.Color.White;
			lbWindowsMode.Location = new System.Drawing.Point(165, 513);
			lbWindowsMode.Name = "lbWindowsMode";
			lbWindowsMode.Size = new System.Drawing.Size(91, 19);
			lbWindowsMode.TabIndex = 61;
			lbWindowsMode.Text = "Window Mode";
			lbWindowsMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lbWindowsMode.Visible = false;

			picBtnWeb.Cursor = System.Windows.Forms.Cursors.Hand;
			picBtnWeb.Image = global::Update.Properties.Resources.RightListButtonWeb_n;
			picBtnWeb.Location = new System.Drawing.Point(911, 161);
			picBtnWeb.Name = "picBtnWeb";
			picBtnWeb.Size = new System.Drawing.Size(35, 45);
			picBtnWeb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picBtnWeb.TabIndex = 70;
			picBtnWeb.TabStop = false;

			picBtnForum.Cursor = System.Windows.Forms.Cursors.Hand;
			picBtnForum.Image = global::Update.Properties.Resources.RightListButtonForum_n;
			picBtnForum.Location = new System.Drawing.Point(912, 208);
			picBtnForum.Name = "picBtnForum";
			picBtnForum.Size = new System.Drawing.Size(35, 45);
			picBtnForum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picBtnForum.TabIndex = 71;
			picBtnForum.TabStop = false;

			picBtnDC.Cursor = System.Windows.Forms.Cursors.Hand;
			picBtnDC.Image = global::Update.Properties.Resources.RightListButtonDC_n;
			picBtnDC.Location = new System.Drawing.Point(912, 260);
			picBtnDC.Name = "picBtnDC";
			picBtnDC.Size = new System.Drawing.Size(35, 45);
			picBtnDC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picBtnDC.TabIndex = 72;
			picBtnDC.TabStop = false;

			picBtnFaceBook.Cursor = System.Windows.Forms.Cursors.Hand;
			picBtnFaceBook.Image = global::Update.Properties.Resources.RightListButtonFaceBook_n;
			picBtnFaceBook.Location = new System.Drawing.Point(912, 313);
			picBtnFaceBook.Name = "picBtnFaceBook";
			picBtnFaceBook.Size = new System.Drawing.Size(35, 45);
			picBtnFaceBook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picBtnFaceBook.TabIndex = 73;
			picBtnFaceBook.TabStop = false;

			picBtnSetting.Cursor = System.Windows.Forms.Cursors.Hand;
			picBtnSetting.Image = global::Update.Properties.Resources.RightListButtonSetting_n;
			picBtnSetting.Location = new System.Drawing.Point(912, 366);
			picBtnSetting.Name = "picBtnSetting";
			picBtnSetting.Size = new System.Drawing.Size(35, 45);
			picBtnSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picBtnSetting.TabIndex = 74;
			picBtnSetting.TabStop = false;

			webBrowser1.IsWebBrowserContextMenuEnabled = false;
			webBrowser1.Location = new System.Drawing.Point(16, 108);
			webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			webBrowser1.Name = "webBrowser1";
			webBrowser1.ScrollBarsEnabled = false;
			webBrowser1.Size = new System.Drawing.Size(880, 334);
			webBrowser1.TabIndex = 80;

			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.Black;
			ClientSize = new System.Drawing.Size(982, 595);
			this.Controls.Add(this.webBrowser1);
			this.Controls.Add(this.picBtnSetting);
			this.Controls.Add(this.picBtnFaceBook);
			this.Controls.Add(this.picBtnDC);
			this.Controls.Add(this.picBtnForum);
			this.Controls.Add(this.picBtnWeb);
			this.Controls.Add(this.lbWindowsMode);
			this.Controls.Add(this.picChkWindowMode);
			this.Controls.Add(this.picBtnClose);
			this.Controls.Add(this.picBtnMin);
			this.Controls.Add(this.lblRateCount);
			this.Controls.Add(this.lblRateDown);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.picBtnStart);
			this.Controls.Add(this.progressBar2);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.picBackBar2);
			this.Controls.Add(this.picBackBar1);
			this.Controls.Add(this.picTitleCenter);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "MainForm";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Auto Update";
			Shown += new System.EventHandler(MainForm_Shown);

			((System.ComponentModel.ISupportInitialize)picTitleCenter).EndInit();
			((System.ComponentModel.ISupportInitialize)picBtnStart).EndInit();
			((System.ComponentModel.ISupportInitialize)picBackBar1).EndInit();
			((System.ComponentModel.ISupportInitialize)picBackBar2).EndInit();
			((System.ComponentModel.ISupportInitialize)picBtnMin).EndInit();
			((System.ComponentModel.ISupportInitialize)picBtnClose).EndInit();
			((System.ComponentModel.ISupportInitialize)picChkWindowMode).EndInit();
			((System.ComponentModel.ISupportInitialize)picBtnWeb).EndInit();
			((System.ComponentModel.ISupportInitialize)picBtnForum).EndInit();
			((System.ComponentModel.ISupportInitialize)picBtnDC).EndInit();
			((System.ComponentModel.ISupportInitialize)picBtnFaceBook).EndInit();
			((System.ComponentModel.ISupportInitialize)picBtnSetting).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
