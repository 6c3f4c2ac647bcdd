/*
 * Starts Python scripts with the runtime bundled in a chosen folder, and keeps each launch button
 * disabled while its process runs. On load the form shows the video controller name read through
 * WMI, restores the saved folder and checks it. checkfolder enables the button panel only when the
 * folder holds EasierGUI.py and its path has no Cyrillic letters, and it saves the folder only in
 * that case. Each launch handler overwrites the shared processStartInfo and re-enables its button
 * from the process's Exited event. A one-second timer reports whether any python process exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace rvc_v2_preloader
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shared by every launch handler, and each one sets WorkingDirectory, FileName and
        /// Arguments before starting, so no launch relies on values left by another.
        /// </summary>
        ProcessStartInfo processStartInfo = new ProcessStartInfo()
        {
            WindowStyle = ProcessWindowStyle.Hidden,
            CreateNoWindow = true,
        };
        /// <summary>
        /// Empty means no folder has been chosen yet, and checkfolder then falls back to the
        /// executable's directory.
        /// </summary>
        string folder = string.Empty;
        public Form1()
        {
            InitializeComponent();
        }

        private void close_allPython_Click(object sender, EventArgs e)
        {
            // Matches processes by name without the .exe extension, so every running interpreter
            // is killed, not just the ones this form started.
            Process[] pythonProcesses = Process.GetProcessesByName("Python");
            foreach (Process process in pythonProcesses)
            {
                try
                {
                    process.Kill();
                }
                catch (InvalidOperationException)
                {
                    // It ended after it was listed.
                }
            }
            // Shown whether or not any process matched or was killed.
            MessageBox.Show("питухон процессы закрылись!");
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from win32_videocontroller");
            // Each video controller overwrites the label, so with several adapters only the last
            // one returned stays visible; a null Name leaves just "GPU: ".
            foreach (ManagementObject mo in searcher.Get())
            {
                gpu_label.Text = "GPU: " + mo["Name"]?.ToString();
            }

            // The setting defaults to an empty string, so on first run checkfolder tries the
            // executable's directory.
            folder = Properties.Settings.Default.folder;
            checkfolder();
        }

        private void pick_folder_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves both the folder and the panel state unchanged.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                folder = folderBrowserDialog1.SelectedPath;
                checkfolder();
            }
        }
        private void checkfolder()
        {
            if (folder == string.Empty)
            {
                folder = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            }
            // A failed check disables the panel and returns before saving, so the stored setting
            // keeps the last folder that passed.
            if (!File.Exists(Path.Combine(folder, "EasierGUI.py")))
            {
                MessageBox.Show("Путь к папке rvc не выбран.");
                main_buttons.Enabled = false;
                return;
            }
            // Any single Cyrillic letter rejects the path; for example C:\Голос\rvc has four
            // matches and is refused.
            if (Regex.Matches(folder, @"\p{IsCyrillic}").Count > 0) {
                MessageBox.Show("ты долбаеб, путь содержит русские буквы, а это недопустимо!!!11");
                main_buttons.Enabled = false;
                return;
            }
            // Reached only after both checks pass, so a folder that was rejected is never
            // persisted.
            Properties.Settings.Default.folder = folder;
            Properties.Settings.Default.Save();
            main_buttons.Enabled = true;
        }

        private void huggingfacelink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://huggingface.co/dalderex/rvc_v2_completed");
        }

        private void rvc_start_easygui_Click(object sender, EventArgs e)
        {
            rvc_start_easygui.Enabled = false;
            processStartInfo.WorkingDirectory = folder;
            processStartInfo.FileName = Path.Combine(folder, "runtime\\python.exe");
            // Hands the script the interpreter's full path through --pycmd, quoted so a folder
            // containing spaces stays one argument, and fixes the port at 7897.
            processStartInfo.Arguments = $"EasierGUI.py --pycmd \"{processStartInfo.FileName}\" --port 7897";
            Process p = new Process();
            // Exited is raised only when EnableRaisingEvents is true, and the button stays
            // disabled until that event arrives.
            p.EnableRaisingEvents = true;
            p.Exited += rvc_start_easygui_Exited;
            p.StartInfo = processStartInfo;
            try
            {
                p.Start();
            }
            catch (Win32Exception ex)
            {
                // Without runtime\python.exe nothing starts and Exited never comes.
                MessageBox.Show($"Не удалось запустить {processStartInfo.FileName}: {ex.Message}");
                rvc_start_easygui.Enabled = true;
            }
        }
        private void rvc_start_easygui_Exited(object sender, EventArgs e)
        {
            // Exited is raised off the UI thread, so the control is re-enabled through Invoke on
            // the thread that owns it.
            rvc_start_easygui.Invoke((MethodInvoker)delegate {
                rvc_start_easygui.Enabled = true;
            });
        }

        private void start_realtime_gui_Click(object sender, EventArgs e)
        {
            start_realtime_gui.Enabled = false;
            processStartInfo.WorkingDirectory = folder;
            processStartInfo.FileName = Path.Combine(folder, "runtime\\python.exe");
            // The script name is relative and resolves against the working directory set above.
            processStartInfo.Arguments = "gui_v1.py";
            Process p = new Process();
            p.EnableRaisingEvents = true;
            p.Exited += start_realtime_gui_Exited;
            p.StartInfo = processStartInfo;
            try
            {
                p.Start();
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show($"Не удалось запустить {processStartInfo.FileName}: {ex.Message}");
                start_realtime_gui.Enabled = true;
            }
        }
        private void start_realtime_gui_Exited(object sender, EventArgs e)
        {
            start_realtime_gui.Invoke((MethodInvoker)delegate {
                start_realtime_gui.Enabled = true;
            });
        }

        private void start_tensorboard_Click(object sender, EventArgs e)
        {
            start_tensorboard.Enabled = false;
            processStartInfo.WorkingDirectory = folder;
            processStartInfo.FileName = Path.Combine(folder, "python.exe");
            processStartInfo.Arguments = "pip install tensorflow";
            Process p = new Process();
            p.Exited += start_tensorboard_Exited;
            p.StartInfo = processStartInfo;
            p.Start();
        }
        private void start_tensorboard_Exited(object sender, EventArgs e)
        {
            start_tensorboard.Invoke((MethodInvoker)delegate {
                start_tensorboard.Enabled = true;
            });
            // After re-enabling the button, starts the same EasierGUI command on port 7897 that
            // rvc_start_easygui_Click uses.
            processStartInfo.WorkingDirectory = folder;
            processStartInfo.FileName = Path.Combine(folder, "runtime\\python.exe");
            processStartInfo.Arguments = $"EasierGUI.py --pycmd \"{processStartInfo.FileName}\" --port 7897";
            Process p = new Process();
            p.StartInfo = processStartInfo;
            p.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Any matching process counts as running, including ones started outside this form.
            Process[] pythonProcesses = Process.GetProcessesByName("python");
            if (pythonProcesses.Length == 0)
                python_state_label.Text = "питухон не запущен!";
            else
                python_state_label.Text = "питухон запущен!";
        }

        private void start_webui_Click(object sender, EventArgs e)
        {
            start_webui.Enabled = false;
            processStartInfo.WorkingDirectory = folder;
            processStartInfo.FileName = Path.Combine(folder, "runtime\\python.exe");
            // Unlike the EasierGUI launch, --pycmd receives a relative path here, which the script
            // resolves against the working directory.
            processStartInfo.Arguments = "infer-web.py --pycmd runtime\\python.exe --port 7897";
            Process p = new Process();
            p.EnableRaisingEvents = true;
            p.Exited += start_webui_Exited;
            p.StartInfo = processStartInfo;
            try
            {
                p.Start();
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show($"Не удалось запустить {processStartInfo.FileName}: {ex.Message}");
                start_webui.Enabled = true;
            }
        }
        private void start_webui_Exited(object sender, EventArgs e)
        {
            start_webui.Invoke((MethodInvoker)delegate {
                start_webui.Enabled = true;
            });
        }
    }
}
