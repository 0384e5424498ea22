using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WordSmart.Tests
{
	/// <summary>
	/// Runs each test on one UI thread, answers the dialogs a click opens, and starts the QuasaRa
	/// service stand-in once, pointing the add-in's setting at it.
	/// </summary>
	static class UI
	{
		static Control invoker;

		static UI()
		{
			// The UI thread must not touch this class's fields while its static constructor runs.
			ManualResetEvent ready = new ManualResetEvent(false);
			Control control = null;
			Thread thread = new Thread(() =>
			{
				control = new Control();
				control.CreateControl();
				ready.Set();
				Application.Run();
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			ready.WaitOne();
			invoker = control;
			StartService();
		}

		public static string[] ServiceOutput
		{
			get { lock (ServiceLog.Lines) return ServiceLog.Lines.ToArray(); }
		}

		public static void Run(Action body)
		{
			invoker.Invoke(body);
		}

		/// <summary>
		/// Runs action while a timer looks at the topmost window: message boxes are recorded as
		/// "caption: text" and closed; for any other window respond gives the step to take, or null
		/// to wait.
		/// </summary>
		public static List<string> Drive(Action action, Func<Form, Action> respond)
		{
			List<string> messages = new List<string>();
			Run(() =>
			{
				bool pending = false;
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
					if (pending || top == null)
						return;
					Action step = top.GetType().Name == "MessageBoxForm"
						? () => { messages.Add(top.Text + ": " + Field(top, "msgbox_text")); top.Close(); }
						: respond(top);
					if (step == null)
						return;
					pending = true;
					top.BeginInvoke(new Action(() => { pending = false; step(); }));
				};
				timer.Start();
				try { action(); }
				finally { timer.Dispose(); }
			});
			return messages;
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true).Single();
		}

		public static object Field(object target, string name)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return field.GetValue(target);
			}
			throw new MissingFieldException(name);
		}

		public static void Raise(Control control, string method)
		{
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(control, new object[] { EventArgs.Empty });
		}

		static void StartService()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string testDir = Path.GetDirectoryName(new Uri(typeof(UI).Assembly.CodeBase).LocalPath);
			string configuration = Path.GetFileName(Path.GetDirectoryName(testDir));
			string serviceDir = Path.GetFullPath(Path.Combine(testDir, "..", "..", "..", "..", "..",
				"stubs", "QuasaRaService", "bin", configuration, "net10.0"));
			ProcessStartInfo start = new ProcessStartInfo("dotnet",
				"QuasaRaService.dll --urls http://127.0.0.1:" + port)
			{
				WorkingDirectory = serviceDir,
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};
			Process service = Process.Start(start);
			service.OutputDataReceived += (s, e) => { lock (ServiceLog.Lines) ServiceLog.Lines.Add(e.Data); };
			service.ErrorDataReceived += (s, e) => { lock (ServiceLog.Lines) ServiceLog.Lines.Add(e.Data); };
			service.BeginOutputReadLine();
			service.BeginErrorReadLine();
			AppDomain.CurrentDomain.ProcessExit += (s, e) => service.Kill();
			AppDomain.CurrentDomain.DomainUnload += (s, e) => service.Kill();
			Environment.SetEnvironmentVariable("QUASARA_SERVICE_URL",
				"http://127.0.0.1:" + port + "/SCWebService.asmx");
			for (int i = 0; i < 300; i++)
			{
				try { new TcpClient("127.0.0.1", port).Close(); return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
			throw new TimeoutException("The QuasaRa service stand-in did not start: " + string.Join("\n", ServiceOutput));
		}
	}

	/// <summary>
	/// What the service stand-in printed; apart from UI so that its readers never wait for UI's
	/// static constructor.
	/// </summary>
	static class ServiceLog
	{
		public static readonly List<string> Lines = new List<string>();
	}
}
