using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlleTo;
using AlleTo.dal;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program's forms in the test process: runPath is this folder, so CopySelf starts no copy,
/// and the product name is already in the registry of the test HOME, so nothing reaches a network.
/// </summary>
static class App
{
	public const string RegPath = "SOFTWARE\\AlleTo";

	static App()
	{
		Environment.SetEnvironmentVariable("ALLETO_RUNPATH", AppDomain.CurrentDomain.BaseDirectory);
		new Com().setRegKey(RegPath, "SoftName", "Test");
		new Com().setRegKey(RegPath, "IsSetup", "true");
	}

	public static void ClearServers()
	{
		new Com().setRegKey(RegPath, "Servers", new string[0]);
	}

	public static LoginForm Login(bool isNew = false)
	{
		var form = new LoginForm { isNew = isNew };
		form.Show();
		return form;
	}

	public static T Find<T>(Control form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true)[0];
	}

	public static void Handle(object target, string handler)
	{
		target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { target, EventArgs.Empty });
	}

	/// <summary>
	/// Fills the login form, presses 连接, and waits until the open ConnForm shows the address.
	/// </summary>
	public static ConnForm Connect(LoginForm form, string address, string user, string pass)
	{
		Find<ComboBox>(form, "cbb_ip").Text = address;
		Find<TextBox>(form, "txt_user").Text = user;
		Find<TextBox>(form, "txt_pass").Text = pass;
		Handle(form, "btn_conn_Click");
		ConnForm conn = null;
		Until(() => (conn = (ConnForm)Application.OpenForms["ConnForm"]) != null && Find<Control>(conn, "rdp").Text.StartsWith(address));
		return conn;
	}

	public static void Until(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(15);
		while (!done() && DateTime.Now < end) {
			Application.DoEvents();
			Thread.Sleep(10);
		}
		Assert.True(done());
	}
}
