/*
 * Drives the launcher's MainForm through reflection on its private fields and methods. The tests
 * check settings-file parsing, the WindowMode registry value, CRC-32 hashing, the
 * update-and-launch run and its error paths. Every form is built and awaited on one shared STA
 * thread that runs a message loop, reached through a synchronization context captured at start.
 * Tests that need a server start an HttpListener on a free loopback port and point iU.spk at it.
 * The full update test instead runs the launcher as its own process and clicks its Start button.
 * Tests share the output folder and the registry, so parallel runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Update;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LauncherTests
{
	static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
	static readonly string SpkPath = Path.Combine(Folder, "iU.spk");

	static object Get(object target, string name)
	{
		// Only non-public instance fields declared on the object's runtime type are found.
		// GetField returns null for an unknown name, so a misspelt name fails here with a
		// NullReferenceException.
		return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
	}

	static object Call(object target, string name, params object[] args)
	{
		// An async method comes back as its Task for the caller to await. A method that throws
		// synchronously surfaces as a TargetInvocationException.
		return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
	}

	static void Click(string control, MainForm form)
	{
		// Invoking the protected OnClick raises the control's Click handlers as a user click
		// would, without any mouse input.
		Call(Get(form, control), "OnClick", EventArgs.Empty);
	}

	static string Status(MainForm form)
	{
		return ((Label)Get(form, "lblStatus")).Text;
	}

	// Mono keeps the first UI thread's message queue for posted work, so every form runs on one STA thread with a message loop.
	static readonly SynchronizationContext Ui = StartUi();

	static SynchronizationContext StartUi()
	{
		SynchronizationContext context = null;
		ManualResetEvent ready = new ManualResetEvent(false);
		Thread thread = new Thread(() => {
			context = new WindowsFormsSynchronizationContext();
			SynchronizationContext.SetSynchronizationContext(context);
			ready.Set();
			// Application.Run with no form keeps the loop alive for the life of the process.
			// Because the thread is a background thread, it does not keep the test run open.
			Application.Run();
		}) { IsBackground = true };
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		// Blocks until the thread has set its context, so Ui is never read as null.
		ready.WaitOne();
		return context;
	}

	// Shows a MainForm, built as Program builds it, on the UI thread and runs body on it.
	static void OnForm(Func<MainForm, Task> body)
	{
		TaskCompletionSource<bool> done = new TaskCompletionSource<bool>();
		// Post queues the lambda on the UI thread. Continuations after each await return there
		// through the captured synchronization context.
		Ui.Post(async state => {
			MainForm form = new MainForm();
			try {
				form.Show();
				await body(form);
				done.SetResult(true);
			} catch (Exception ex) {
				done.SetException(ex);
			} finally {
				// The form is disposed in every case, so a failed test leaves no visible form
				// behind for a later OnDialog to pick up.
				form.Dispose();
			}
		}, null);
		// Waits up to 60000 ms. GetResult then rethrows any exception from the body, so the test
		// fails with the real cause.
		Assert.True(((IAsyncResult)done.Task).AsyncWaitHandle.WaitOne(60000), "the form did not finish");
		done.Task.GetAwaiter().GetResult();
	}

	// Acts on the first window the form opens on top of itself (a dialog or a message box) once it is there.
	static void OnDialog(Action<Form> act)
	{
		// A Forms timer ticks on the UI thread inside the nested loop of a modal dialog or message
		// box. It can therefore find the dialog while the form's code is blocked on it.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
		timer.Tick += (s, e) => {
			Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is MainForm) && f.Visible);
			if (dialog == null) return;
			// Disposed before act runs, so act runs once even if it leaves another window open.
			timer.Dispose();
			act(dialog);
		};
		timer.Start();
	}

	static void WithWindowMode(int value, Action test)
	{
		// The previous value is restored in the finally block, even when the test throws.
		int saved = CRegistry.GetValueInt("WindowMode");
		CRegistry.Update("WindowMode", value);
		try {
			test();
		} finally {
			CRegistry.Update("WindowMode", saved);
		}
	}

	[Fact]
	public void StartRemovesUpdateExeAndReadsTheSettingsFile()
	{
		// An existing Update.exe is expected to be deleted as soon as the form starts.
		File.WriteAllText(Path.Combine(Folder, "Update.exe"), "old");
		// Six lines in order: the base URL, the news URL, then the web, forum, discord and
		// facebook links.
		File.WriteAllText(SpkPath, "http://127.0.0.1:1/base\nhttp://127.0.0.1:1/news.html\nhttp://web\nhttp://forum\nhttp://discord\nhttp://facebook\n");
		try {
			OnForm(async form => {
				Assert.False(File.Exists(Path.Combine(Folder, "Update.exe")));
				Assert.Equal("Waiting...", Status(form));
				// The base URL is expected back with a trailing slash added.
				Assert.Equal("http://127.0.0.1:1/base/", Get(form, "BaseUrl"));
				Assert.Equal("http://127.0.0.1:1/news.html", Get(form, "NewsUrl"));
				Assert.Equal(new[] { "http://web", "http://forum", "http://discord", "http://facebook" },
					new[] { "WebUrl", "ForumUrl", "DiscordUrl", "FacebookUrl" }.Select(name => Get(form, name)));
				await Task.Yield();
			});
		} finally {
			File.Delete(SpkPath);
		}
	}

	[Fact]
	public void WindowModeClickIsSavedAndReadAtTheNextStart()
	{
		WithWindowMode(0, () => {
			OnForm(async form => {
				// The click is expected to flip the stored value from 0 to 1 at once. The second
				// form then reads that value when it starts.
				Click("picChkWindowMode", form);
				Assert.Equal(1, CRegistry.GetValueInt("WindowMode"));
				await Task.Yield();
			});
			OnForm(async form => {
				Assert.True((bool)Get(form, "_isWindowMode"));
				await Task.Yield();
			});
		});
	}

	[Fact]
	public void SettingSavesWindowModeOnOkOnly()
	{
		WithWindowMode(0, () => OnForm(async form => {
			// OK runs first and flips 0 to 1, saving it. Cancel then flips the box back to 0 but
			// must not save, so both rounds expect 1.
			foreach (string button in new[] { "btnOK", "btnCancel" }) {
				OnDialog(dialog => {
					CheckBox check = (CheckBox)Get(dialog, "chkWindowMode");
					check.Checked = !check.Checked;
					((Button)Get(dialog, button)).PerformClick();
				});
				// The click opens the Setting dialog modally, and the queued timer acts on it. The
				// assertions below rely on the click returning only after the dialog has closed.
				Click("picBtnSetting", form);
				Assert.Equal(1, CRegistry.GetValueInt("WindowMode"));
				Assert.True((bool)Get(form, "_isWindowMode"));
			}
			await Task.Yield();
		}));
	}

	[Fact]
	public void GetHashGivesTheCrc32OfAFile()
	{
		string path = Path.Combine(Folder, "crc.txt");
		File.WriteAllText(path, "123456789");
		OnForm(async form => {
			// "123456789" is the standard CRC-32 check input, and 0xCBF43926 is its checksum,
			// expected as eight upper-case hex digits. A missing file is expected to give an empty
			// string.
			Assert.Equal("CBF43926", Call(form, "GetHash", path));
			Assert.Equal("", Call(form, "GetHash", path + ".missing"));
			await Task.Yield();
		});
	}

	static string FreeUrl()
	{
		// Port 0 makes the OS pick a free port. It is read back and released at once, so the
		// caller can bind it again by number.
		System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return "http://127.0.0.1:" + port + "/";
	}

	// A stand-in update server on 127.0.0.1: serves the files and an SPK.txt that lists them, and records what is asked.
	static HttpListener Serve(Dictionary<string, byte[]> files, List<string> asked)
	{
		// Each SPK.txt line is name;CRC as eight upper-case hex digits;length in bytes, ending in
		// CRLF, for example "Changed.txt;<crc>;3". Storing it in files means it is served like any
		// other file.
		files["SPK.txt"] = Encoding.ASCII.GetBytes(string.Concat(files.Select(f =>
			f.Key + ";" + Force.Crc32.Crc32Algorithm.Compute(f.Value).ToString("X8") + ";" + f.Value.Length + "\r\n")));
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(FreeUrl());
		listener.Start();
		Task.Run(() => {
			while (true) {
				HttpListenerContext context;
				// GetContext throws once the listener is closed, and that ends the loop.
				try { context = listener.GetContext(); } catch { return; }
				// The leading slash is dropped, so a request for /Sub/Missing.txt looks up the key
				// Sub/Missing.txt.
				string path = context.Request.Url.AbsolutePath.TrimStart('/');
				// Locked because this loop runs on a pool thread while the test thread reads the
				// list.
				lock (asked) asked.Add(path);
				byte[] body;
				if (files.TryGetValue(path, out body)) context.Response.OutputStream.Write(body, 0, body.Length);
				else context.Response.StatusCode = 404;
				context.Response.Close();
			}
		});
		// iU.spk gets only the server prefix, as its base URL line.
		File.WriteAllText(SpkPath, listener.Prefixes.First() + "\n");
		return listener;
	}

	[Fact]
	public void StartUpdatesWhatDiffersAndLaunchesTheGame()
	{
		// Same.txt matches its local copy and must not be fetched. Changed.txt differs locally,
		// and Sub/Missing.txt and Engine.exe are absent locally.
		Dictionary<string, byte[]> files = new Dictionary<string, byte[]> {
			{ "Same.txt", Encoding.ASCII.GetBytes("same") },
			{ "Changed.txt", Encoding.ASCII.GetBytes("new") },
			{ "Sub/Missing.txt", Encoding.ASCII.GetBytes("missing") },
			{ "Engine.exe", File.ReadAllBytes(Path.Combine(Folder, "engine", "Engine.exe")) }
		};
		File.WriteAllText(Path.Combine(Folder, "Same.txt"), "same");
		File.WriteAllText(Path.Combine(Folder, "Changed.txt"), "old");
		// Engine.log is removed so the final check can only see a log from this run's launch.
		foreach (string name in new[] { "Sub/Missing.txt", "Engine.exe", "Engine.log" }) File.Delete(Path.Combine(Folder, name));
		List<string> asked = new List<string>();
		using (Serve(files, asked)) {
			// The launcher runs as its user starts it, from its own folder, and Start is clicked on its window.
			Process launcher = Process.Start(new ProcessStartInfo("mono", "Launcher.exe") { WorkingDirectory = Folder, UseShellExecute = false });
			// Waits for a visible window titled "Auto Update", then clicks at (794, 491) relative
			// to that window, where the Start button is expected to be.
			Process.Start("xdotool", "search --sync --onlyvisible --name \"Auto Update\" mousemove --window %1 794 491 click 1").WaitForExit(30000);
			Assert.True(launcher.WaitForExit(30000), "the launcher did not close after the update");
		}
		File.Delete(SpkPath);
		Assert.DoesNotContain("Same.txt", asked);
		Assert.Equal("new", File.ReadAllText(Path.Combine(Folder, "Changed.txt")));
		Assert.Equal("missing", File.ReadAllText(Path.Combine(Folder, "Sub", "Missing.txt")));
		string log = Path.Combine(Folder, "Engine.log");
		// Engine.exe runs in its own process, so the log is polled up to 100 times at 100 ms,
		// about 10 seconds.
		for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
		// The game is expected to start with the single argument SPKLaunch.
		Assert.Equal("SPKLaunch", File.ReadAllText(log).Trim());
	}

	[Theory]
	[InlineData("no iU.spk", "Error: Update information was not found (iU.spk).")]
	[InlineData("server unreachable", "Error: Unable to connect to the update server.")]
	// Under the test host the form looks for Engine.exe in the host's own folder (Application.StartupPath), which holds none.
	[InlineData("no Engine.exe", "Error: Engine.exe was not found after the update.")]
	[InlineData("file missing on server", "Error: The remote server returned an error: (404) Not Found.")]
	public void StartStopsOnAnError(string fault, string status)
	{
		HttpListener server = null;
		File.Delete(SpkPath);
		// A free port with nothing listening on it produces the connection error.
		if (fault == "server unreachable") File.WriteAllText(SpkPath, FreeUrl() + "\n");
		// An empty file list still serves an SPK.txt that lists no files, so the update succeeds
		// and only the Engine.exe check fails.
		if (fault == "no Engine.exe") server = Serve(new Dictionary<string, byte[]>(), new List<string>());
		if (fault == "file missing on server") {
			Dictionary<string, byte[]> files = new Dictionary<string, byte[]> { { "Gone.txt", new byte[1] } };
			server = Serve(files, new List<string>());
			files.Remove("Gone.txt"); // still listed in SPK.txt, but the server now answers 404 for it
		}
		try {
			OnForm(async form => {
				PictureBox start = (PictureBox)Get(form, "picBtnStart");
				// Disabled first so the test can see RunUpdateAndLaunch enable it again after the
				// error.
				start.Enabled = false;
				// Closes the error message box the form is expected to show, which would otherwise
				// block the awaited call.
				OnDialog(box => box.Close());
				await (Task)Call(form, "RunUpdateAndLaunch");
				Assert.Equal(status, Status(form));
				Assert.True(start.Enabled);
			});
		} finally {
			if (server != null) server.Close();
			File.Delete(SpkPath);
		}
	}

	[Fact]
	public void DownloadFailsWhenTheConnectionClosesEarly()
	{
		System.Net.Sockets.TcpListener server = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
		server.Start();
		Task.Run(() => {
			using (System.Net.Sockets.TcpClient client = server.AcceptTcpClient()) {
				System.Net.Sockets.NetworkStream stream = client.GetStream();
				// Reads the request once, taking it to fit within 4096 bytes, before sending the
				// reply.
				stream.Read(new byte[4096], 0, 4096);
				// The header promises a Content-Length of 10, but only 4 body bytes arrive before
				// the socket closes. DownloadFileAsync is expected to throw IOException for this.
				byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 10\r\n\r\nhalf");
				stream.Write(reply, 0, reply.Length);
			}
		});
		string url = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/Cut.txt";
		try {
			OnForm(async form => {
				await Assert.ThrowsAsync<IOException>(() => (Task)Call(form, "DownloadFileAsync", url, Path.Combine(Folder, "Cut.txt")));
			});
		} finally {
			server.Stop();
		}
	}
}
