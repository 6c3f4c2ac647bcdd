namespace rvc_v2_preloader
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.info_label = new System.Windows.Forms.Label();
            this.rvc_start_easygui = new System.Windows.Forms.Button();
            this.start_tensorboard = new System.Windows.Forms.Button();
            this.close_allPython = new System.Windows.Forms.Button();
            this.start_realtime_gui = new System.Windows.Forms.Button();
            this.start_webui = new System.Windows.Forms.Button();
            this.huggingfacelink = new System.Windows.Forms.LinkLabel();
            this.pick_folder = new System.Windows.Forms.Button();
            this.gpu_label = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.python_state_label = new System.Windows.Forms.Label();
            this.main_buttons = new System.Windows.Forms.Panel();
            this.main_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // info_label
            // 
            this.info_label.AutoSize = true;
            this.info_label.Location = new System.Drawing.Point(9, 277);
            this.info_label.Name = "info_label";
            this.info_label.Size = new System.Drawing.Size(346, 13);
            this.info_label.TabIndex = 0;
            this.info_label.Text = "Видеокарты AMD и Intel в настоящий момент не поддерживаются!";
            // 
            // rvc_start_easygui
            // 
            this.rvc_start_easygui.Location = new System.Drawing.Point(3, 27);
            this.rvc_start_easygui.Name = "rvc_start_easygui";
            this.rvc_start_easygui.Size = new System.Drawing.Size(333, 23);
            this.rvc_start_easygui.TabIndex = 1;
            this.rvc_start_easygui.Text = "Запуск RVC EasyGUI (заменяются голоса, и их тренировка)\r\n";
            this.rvc_start_easygui.UseVisualStyleBackColor = true;
            this.rvc_start_easygui.Click += new System.EventHandler(this.rvc_start_easygui_Click);
            // 
            // start_tensorboard
            // 
            this.start_tensorboard.Enabled = false;
            this.start_tensorboard.Location = new System.Drawing.Point(3, 85);
            this.start_tensorboard.Name = "start_tensorboard";
            this.start_tensorboard.Size = new System.Drawing.Size(333, 23);
            this.start_tensorboard.TabIndex = 2;
            this.start_tensorboard.Text = "Запуск TensorBoard (Для изучения графиков тренировки)";
            this.start_tensorboard.UseVisualStyleBackColor = true;
            this.start_tensorboard.Click += new System.EventHandler(this.start_tensorboard_Click);
            // 
            // close_allPython
            // 
            this.close_allPython.ForeColor = System.Drawing.Color.Red;
            this.close_allPython.Location = new System.Drawing.Point(6, 143);
            this.close_allPython.Name = "close_allPython";
            this.close_allPython.Size = new System.Drawing.Size(333, 23);
            this.close_allPython.TabIndex = 3;
            this.close_allPython.Text = "Закрыть все python процессы (например фоновые)\r\n";
            this.close_allPython.UseVisualStyleBackColor = true;
            this.close_allPython.Click += new System.EventHandler(this.close_allPython_Click);
            // 
            // start_realtime_gui
            // 
            this.start_realtime_gui.Location = new System.Drawing.Point(3, 56);
            this.start_realtime_gui.Name = "start_realtime_gui";
            this.start_realtime_gui.Size = new System.Drawing.Size(333, 23);
            this.start_realtime_gui.TabIndex = 4;
            this.start_realtime_gui.Text = "RealTime GUI (Voice-Changer)";
            this.start_realtime_gui.UseVisualStyleBackColor = true;
            this.start_realtime_gui.Click += new System.EventHandler(this.start_realtime_gui_Click);
            // 
            // start_webui
            // 
            this.start_webui.Location = new System.Drawing.Point(3, 114);
            this.start_webui.Name = "start_webui";
            this.start_webui.Size = new System.Drawing.Size(333, 23);
            this.start_webui.TabIndex = 5;
            this.start_webui.Text = "Запуск WebUI (для про)";
            this.start_webui.UseVisualStyleBackColor = true;
            this.start_webui.Click += new System.EventHandler(this.start_webui_Click);
            // 
            // huggingfacelink
            // 
            this.huggingfacelink.AutoSize = true;
            this.huggingfacelink.Location = new System.Drawing.Point(139, 290);
            this.huggingfacelink.Name = "huggingfacelink";
            this.huggingfacelink.Size = new System.Drawing.Size(81, 13);
            this.huggingfacelink.TabIndex = 6;
            this.huggingfacelink.TabStop = true;
            this.huggingfacelink.Text = "huggingface.co";
            this.huggingfacelink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.huggingfacelink_LinkClicked);
            // 
            // pick_folder
            // 
            this.pick_folder.Location = new System.Drawing.Point(142, 12);
            this.pick_folder.Name = "pick_folder";
            this.pick_folder.Size = new System.Drawing.Size(95, 23);
            this.pick_folder.TabIndex = 7;
            this.pick_folder.Text = "Выбрать папку";
            this.pick_folder.UseVisualStyleBackColor = true;
            this.pick_folder.Click += new System.EventHandler(this.pick_folder_Click);
            // 
            // gpu_label
            // 
            this.gpu_label.AutoSize = true;
            this.gpu_label.Location = new System.Drawing.Point(5, 169);
            this.gpu_label.Name = "gpu_label";
            this.gpu_label.Size = new System.Drawing.Size(36, 13);
            this.gpu_label.TabIndex = 8;
            this.gpu_label.Text = "GPU: ";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // python_state_label
            // 
            this.python_state_label.AutoSize = true;
            this.python_state_label.Location = new System.Drawing.Point(110, 11);
            this.python_state_label.Name = "python_state_label";
            this.python_state_label.Size = new System.Drawing.Size(117, 13);
            this.python_state_label.TabIndex = 9;
            this.python_state_label.Text = "питухон не запущен!1";
            // 
            // main_buttons
            // 
            this.main_buttons.Controls.Add(this.gpu_label);
            this.main_buttons.Controls.Add(this.python_state_label);
            this.main_buttons.Controls.Add(this.rvc_start_easygui);
            this.main_buttons.Controls.Add(this.start_realtime_gui);
            this.main_buttons.Controls.Add(this.start_webui);
            this.main_buttons.Controls.Add(this.start_tensorboard);
            this.main_buttons.Controls.Add(this.close_allPython);
            this.main_buttons.Enabled = false;
            this.main_buttons.Location = new System.Drawing.Point(12, 38);
            this.main_buttons.Name = "main_buttons";
            this.main_buttons.Size = new System.Drawing.Size(339, 236);
            this.main_buttons.TabIndex = 10;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 309);
            this.Controls.Add(this.pick_folder);
            this.Controls.Add(this.huggingfacelink);
            this.Controls.Add(this.info_label);
            this.Controls.Add(this.main_buttons);
            this.Name = "Form1";
            this.Text = "RVC v2 Preloader by dalderex";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.main_buttons.ResumeLayout(false);
            this.main_buttons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label info_label;
        private System.Windows.Forms.Button rvc_start_easygui;
        private System.Windows.Forms.Button start_tensorboard;
        private System.Windows.Forms.Button close_allPython;
        private System.Windows.Forms.Button start_realtime_gui;
        private System.Windows.Forms.Button start_webui;
        private System.Windows.Forms.LinkLabel huggingfacelink;
        private System.Windows.Forms.Button pick_folder;
        private System.Windows.Forms.Label gpu_label;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label python_state_label;
        private System.Windows.Forms.Panel main_buttons;
    }
}
