using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using rvc_v2_preloader;
using Xunit;

public class LauncherTests
{
    /// <summary>Creates Form1 as Program.Main does, with the saved folder set before it loads.</summary>
    static Form1 Show(string folder)
    {
        rvc_v2_preloader.Properties.Settings.Default.folder = folder;
        var form = new Form1();
        form.Show();
        Application.DoEvents();
        return form;
    }

    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    [Fact]
    public void StartRestoresSavedFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "EasierGUI.py"), "");
        using (var form = Show(folder))
        {
            Assert.True(Find<Panel>(form, "main_buttons").Enabled);
            Assert.StartsWith("GPU: ", Find<Label>(form, "gpu_label").Text);
        }
    }
}
