/*
 * Runs the built exe under mono as its own process from a temporary folder, setting HOME, the
 * install path and the HTTP proxy through the environment, then checks what a first and a second
 * start leave on disk. A python server on the proxy port answers during the first start only. The
 * last test runs LoginForm in this process with the proxy aimed at a closed port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>
/// Starts the built exe, named for the agent demo, from a new folder with a HOME of its own, with the
/// product-information stand-in of stubs/ as its HTTP proxy.
/// </summary>
public class StartUpTests
{
	static readonly string dir = Path.Combine(Path.GetTempPath(), "alleto-start-" + Guid.NewGuid().ToString("N"));
	/// <summary>
	/// Ends in a slash because file names are appended to it by plain concatenation.
	/// </summary>
	static readonly string install = dir + "/install/";

	static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		// Frees the port so the server process can bind it.
		listener.Stop();
		return port;
	}

	static Process Run(string file, string args, int proxyPort)
	{
		var start = new ProcessStartInfo(file, args) { UseShellExecute = false, WorkingDirectory = dir };
		// The shortcut is looked for under this HOME's Desktop folder.
		start.EnvironmentVariables["HOME"] = dir + "/home";
		start.EnvironmentVariables["ALLETO_RUNPATH"] = install;
		start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + proxyPort;
		return Process.Start(start);
	}

	/// <summary>
	/// Starts the exe and waits for its first process to exit, then for the started copy to write its shortcut.
	/// </summary>
	static string Start(int proxyPort)
	{
		string shortcut = dir + "/home/Desktop/远程桌面助手.lnk";
		// Deleted first so the wait below sees only a shortcut written by this start.
		File.Delete(shortcut);
		using (Process first = Run("mono", dir + "/demo_setup.exe", proxyPort)) {
			Assert.True(first.WaitForExit(30000));
			Assert.Equal(0, first.ExitCode);
		}
		// Polls for up to 300 × 100 ms, that is 30 seconds.
		for (int i = 0; i < 300 && !File.Exists(shortcut); i++) Thread.Sleep(100);
		Thread.Sleep(1000);
		// pkill -f matches the full command line, so only the copy started from the install folder
		// is stopped; exit code 0 means one or more processes matched.
		using (Process kill = Process.Start("pkill", "-f " + install)) {
			kill.WaitForExit();
			Assert.Equal(0, kill.ExitCode);
		}
		return File.ReadAllText(shortcut);
	}

	[Fact]
	public void FirstStartInstallsAndSecondReadsTheNameFromTheRegistry()
	{
		Directory.CreateDirectory(install);
		File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlleTo.exe"), dir + "/demo_setup.exe");
		// A marker file, so the check further down shows that an assembly already present is left
		// as it is.
		File.WriteAllText(install + "AxInterop.MSTSCLib.dll", "present");
		int port = FreePort();
		string stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/productserver.py"));
		using (Process server = Run("python3", stub + " " + port, port)) {
			try {
				// Polls for up to 10 seconds until the server accepts connections.
				for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(100);
				string shortcut = Start(port);
				Assert.Contains("TargetPath=" + install + "demo_setup.exe", shortcut);
				Assert.Contains("Description=Demo远程桌面助手", shortcut);
				Assert.True(File.Exists(install + "demo_setup.exe"));
				// Over 1000 bytes means it was written from the exe's resources.
				Assert.True(new FileInfo(install + "Interop.IWshRuntimeLibrary.dll").Length > 1000);
				Assert.Equal("present", File.ReadAllText(install + "AxInterop.MSTSCLib.dll"));
				Assert.Equal("demo 1\n", File.ReadAllText(dir + "/setups.txt"));
			} finally {
				server.Kill();
			}
		}
		// The server is killed by now, so the name in the description reaches this second start
		// without it.
		Assert.Contains("Description=Demo远程桌面助手", Start(port));
		Directory.Delete(dir, true);
	}

	[Fact]
	public void FirstStartOpensWhenTheSetupCountFails()
	{
		App.ClearServers(); // runs App's set-up, which writes IsSetup, before the value is deleted
		// Without IsSetup the login form takes this for a first start.
		using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(App.RegPath, true)) key.DeleteValue("IsSetup");
		IWebProxy proxy = WebRequest.DefaultWebProxy;
		// Nothing listens on a freed port, so any web request through the proxy fails.
		WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", FreePort());
		try {
			App.Login().Dispose();
			Assert.Equal("true", new AlleTo.dal.Com().getRegKey(App.RegPath, "IsSetup"));
		} finally {
			// Restored because DefaultWebProxy is shared by the whole test process.
			WebRequest.DefaultWebProxy = proxy;
		}
	}

	static bool Listening(int port)
	{
		try {
			// The connect succeeds only once the server is listening.
			using (new TcpClient("127.0.0.1", port)) return true;
		} catch (SocketException) {
			return false;
		}
	}
}
