/*
 * Drives the launcher's Form1 in-process on Linux: Show sets the saved folder and builds the form,
 * Find looks up controls by name, and Pump runs the message loop while polling a condition. Launch
 * tests use the stubs/rvc folder and count their own interpreters by reading each python process's
 * /proc cmdline and checking that its first argument starts with that folder's path. Each launch
 * test kills those processes in a finally block, so none outlives the test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using rvc_v2_preloader;
using Xunit;

public class LauncherTests
{
    static readonly string Rvc = FindRvc(AppDomain.CurrentDomain.BaseDirectory);

    /// <summary>
    /// Walks up from the test binary's directory until an ancestor holds stubs/rvc; if none does,
    /// GetDirectoryName eventually returns null and Path.Combine throws.
    /// </summary>
    static string FindRvc(string dir) =>
        Directory.Exists(Path.Combine(dir, "stubs", "rvc")) ? Path.Combine(dir, "stubs", "rvc") : FindRvc(Path.GetDirectoryName(dir));

    /// <summary>Creates Form1 as Program.Main does, with the saved folder set before it loads.</summary>
    static Form1 Show(string folder)
    {
        // Set before construction so the form's load code sees this folder.
        rvc_v2_preloader.Properties.Settings.Default.folder = folder;
        var form = new Form1();
        form.Show();
        // Lets the form's load and show handlers run before the test inspects controls.
        Application.DoEvents();
        return form;
    }

    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    /// <summary>Pumps the message loop until the condition holds or ten seconds have passed.</summary>
    static bool Pump(Func<bool> condition)
    {
        for (var watch = Stopwatch.StartNew(); !condition() && watch.Elapsed.TotalSeconds < 10;)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
        // Checked once more, so a timeout returns false but a late success still counts.
        return condition();
    }

    /// <summary>Closes every message box as soon as it shows.</summary>
    static System.Windows.Forms.Timer CloseMessageBoxes()
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        // Every open form except the test's Form1 is taken to be a message box and closed.
        timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList().ForEach(f => f.Close());
        timer.Start();
        return timer;
    }

    /// <summary>
    /// cmdline holds NUL-separated arguments with a trailing NUL, so "python\0a.py\0" becomes
    /// ["python", "a.py"].
    /// </summary>
    static string[] Cmdline(Process p) => File.ReadAllText($"/proc/{p.Id}/cmdline").TrimEnd('\0').Split('\0');

    /// <summary>The python processes that run the stand-in folder's interpreter.</summary>
    static Process[] Started() =>
        Process.GetProcessesByName("python").Where(p => { try { return Cmdline(p)[0].StartsWith(Rvc); } catch (IOException) { return false; } }).ToArray();

    static void KillStarted()
    {
        foreach (var p in Started())
            p.Kill();
        // Waits until the killed processes have left the process list.
        Pump(() => Started().Length == 0);
    }

    static string TempFolder(string name)
    {
        // The GUID directory keeps runs apart while the last segment keeps the requested name,
        // such as the Cyrillic one.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), name);
        Directory.CreateDirectory(folder);
        return folder;
    }

    [Fact]
    public void StartRestoresSavedFolder()
    {
        string folder = TempFolder("rvc");
        File.WriteAllText(Path.Combine(folder, "EasierGUI.py"), "");
        using (var form = Show(folder))
        {
            Assert.True(Find<Panel>(form, "main_buttons").Enabled);
            Assert.StartsWith("GPU: ", Find<Label>(form, "gpu_label").Text);
        }
    }

    [Fact]
    public void FolderWithoutEasierGuiOrWithCyrillicIsRefused()
    {
        string cyrillic = TempFolder("голос");
        File.WriteAllText(Path.Combine(cyrillic, "EasierGUI.py"), "");
        using (var timer = CloseMessageBoxes())
            foreach (string folder in new[] { TempFolder("rvc"), cyrillic })
                using (var form = Show(folder))
                    Assert.False(Find<Panel>(form, "main_buttons").Enabled);
    }

    [Theory]
    [InlineData("rvc_start_easygui", "EasierGUI.py --pycmd {0}/runtime\\python.exe --port 7897")]
    [InlineData("start_realtime_gui", "gui_v1.py")]
    [InlineData("start_webui", "infer-web.py --pycmd runtimepython.exe --port 7897")]
    public void LaunchButtonStartsItsScriptUntilItEnds(string name, string arguments)
    {
        using (var form = Show(Rvc))
            try
            {
                var button = Find<Button>(form, name);
                button.PerformClick();
                // The button is disabled right after the click, before any pumping.
                Assert.False(button.Enabled);
                Assert.True(Pump(() => Started().Length == 1));
                // With Rvc at /x/stubs/rvc, the first case expects "EasierGUI.py --pycmd
                // /x/stubs/rvc/runtime\python.exe --port 7897"; Skip(1) drops the interpreter
                // path.
                Assert.Equal(string.Format(arguments, Rvc), string.Join(" ", Cmdline(Started()[0]).Skip(1)));
                KillStarted();
                // The button comes back only after its process ends.
                Assert.True(Pump(() => button.Enabled));
            }
            finally { KillStarted(); }
    }

    [Theory]
    [InlineData("rvc_start_easygui")]
    [InlineData("start_realtime_gui")]
    [InlineData("start_webui")]
    public void LaunchWithoutInterpreterGivesTheButtonBack(string name)
    {
        string folder = TempFolder("rvc");
        File.WriteAllText(Path.Combine(folder, "EasierGUI.py"), "");
        using (var form = Show(folder))
        using (var timer = CloseMessageBoxes())
        {
            var button = Find<Button>(form, name);
            button.PerformClick();
            // Without an interpreter in the folder, the button is enabled again by the time
            // PerformClick returns.
            Assert.True(button.Enabled);
        }
    }

    [Fact]
    public void StateLabelTellsWhetherPythonRuns()
    {
        using (var form = Show(Rvc))
            try
            {
                var label = Find<Label>(form, "python_state_label");
                // Compared against the exact label strings the form writes.
                Assert.True(Pump(() => label.Text == "питухон не запущен!"));
                Find<Button>(form, "start_realtime_gui").PerformClick();
                Assert.True(Pump(() => label.Text == "питухон запущен!"));
                KillStarted();
                Assert.True(Pump(() => label.Text == "питухон не запущен!"));
            }
            finally { KillStarted(); }
    }

    [Fact]
    public void CloseAllEndsEveryPython()
    {
        using (var form = Show(Rvc))
            try
            {
                Find<Button>(form, "rvc_start_easygui").PerformClick();
                Find<Button>(form, "start_realtime_gui").PerformClick();
                Assert.True(Pump(() => Started().Length == 2));
                using (var timer = CloseMessageBoxes())
                    Find<Button>(form, "close_allPython").PerformClick();
                Assert.True(Pump(() => Process.GetProcessesByName("python").Length == 0));
            }
            finally { KillStarted(); }
    }
}
