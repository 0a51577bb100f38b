/*
 * Builds a borderless, always-on-top sign-in window that is checked against the screen edges
 * whenever it moves. On load it enables the support timer, empties the notice box and, if a saved
 * ID file exists in the temp folder, fills the key field from it and ticks the save box. The
 * sign-up button opens a modal dialog, and closing the window triggers a module call.
 */
namespace ZenbeRa {
    using ReaLTaiizor.Controls;
    using ReaLTaiizor.Forms;
    using ReaLTaiizor.Util;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class Login : Form {
        private HopeTextBox userKey;
        private HopeButton Auth;
        private ListBox listBox1;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private GroupBox groupBox1;
        private TextBox WebLogView;
        private Timer SupportTimer;
        private Button SignUpButton;
        private HopeForm hopeForm1;
        private Label label1;
        private HopeCheckBox hopeCheckBox1;
        private IContainer components;

        public Login() {
            // The initialized flag is set only after every setup step succeeds, so if any step
            // throws, the finally block disposes the half-built form and its controls.
            bool initialized = false;
            try {
                InitializeComponent();
                hopeForm1.Image = null;
                this.TopMost = true;
                // The helper runs on every move, not only at startup.
                this.LocationChanged += new EventHandler(FormPositionHelper.KeepFormOnScreen);
                initialized = true;
            } finally {
                if (!initialized) {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents() {
            if (components != null) {
                components.Dispose();
            }
        }

        /// <summary>
        /// Owned components are released only on the disposing path. The finally block makes sure
        /// base disposal still runs if releasing them throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    DisposeComponents();
                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.userKey = new HopeTextBox();
            this.Auth = new HopeButton();
            this.listBox1 = new ListBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.groupBox1 = new GroupBox();
            this.WebLogView = new TextBox();
            this.SupportTimer = new Timer(this.components);
            this.SignUpButton = new Button();
            this.hopeForm1 = new HopeForm();
            this.label1 = new Label();
            this.hopeCheckBox1 = new HopeCheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.userKey.BackColor = Color.White;
            this.userKey.BaseColor = Color.White;
            this.userKey.BorderColorA = Color.Pink;
            this.userKey.BorderColorB = Color.Pink;
            this.userKey.Font = new Font("Segoe UI", 12f);
            this.userKey.ForeColor = Color.HotPink;
            this.userKey.Hint = "";
            this.userKey.Location = new Point(13, 52);
            this.userKey.Margin = new Padding(4, 6, 4, 6);
            this.userKey.MaxLength = 32767;
            this.userKey.Multiline = false;
            this.userKey.Name = "userKey";
            this.userKey.PasswordChar = '\0';
            this.userKey.ScrollBars = ScrollBars.None;
            this.userKey.SelectedText = "";
            this.userKey.SelectionLength = 0;
            this.userKey.SelectionStart = 0;
            this.userKey.Size = new Size(174, 38);
            this.userKey.TabIndex = 0;
            this.userKey.TabStop = false;
            this.userKey.UseSystemPasswordChar = false;
            this.Auth.BorderColor = Color.White;
            this.Auth.ButtonType = HopeButtonType.Success;
            this.Auth.Cursor = Cursors.Hand;
            this.Auth.DangerColor = Color.LightCoral;
            this.Auth.DefaultColor = Color.White;
            this.Auth.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Auth.ForeColor = Color.HotPink;
            this.Auth.HoverTextColor = Color.HotPink;
            this.Auth.InfoColor = Color.Lavender;
            this.Auth.Location = new Point(13, 102);
            this.Auth.Margin = new Padding(4, 6, 4, 6);
            this.Auth.Name = "Auth";
            this.Auth.PrimaryColor = Color.Pink;
            this.Auth.Size = new Size(174, 38);
            this.Auth.SuccessColor = Color.PaleGreen;
            this.Auth.TabIndex = 1;
            this.Auth.TabStop = false;
            this.Auth.Text = "로그인";
            this.Auth.TextColor = Color.White;
            this.Auth.WarningColor = Color.MistyRose;
            this.Auth.Click += new EventHandler(Auth_Click);
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 21;
            this.listBox1.Items.AddRange(new object[] {
            "1.0.3 : 컨트롤 연타 매크로 추가",
            "1.0.2 : 각 기능별 설명 추가 ( ? 박스 )",
            "1.0.1 : 전체 한글화"});
            this.listBox1.Location = new Point(726, 661);
            this.listBox1.Margin = new Padding(4, 6, 4, 6);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(292, 151);
            this.listBox1.TabIndex = 5;
            this.button1.Location = new Point(777, 420);
            this.button1.Margin = new Padding(4, 6, 4, 6);
            this.button1.Name = "button1";
            this.button1.Size = new Size(96, 41);
            this.button1.TabIndex = 5;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(button1_Click);
            this.button2.Location = new Point(810, 470);
            this.button2.Margin = new Padding(4, 6, 4, 6);
            this.button2.Name = "button2";
            this.button2.Size = new Size(96, 41);
            this.button2.TabIndex = 6;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(button2_Click);
            this.button3.Location = new Point(706, 470);
            this.button3.Margin = new Padding(4, 6, 4, 6);
            this.button3.Name = "button3";
            this.button3.Size = new Size(96, 41);
            this.button3.TabIndex = 7;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(button3_Click);
            this.button4.Location = new Point(923, 470);
            this.button4.Margin = new Padding(4, 6, 4, 6);
            this.button4.Name = "button4";
            this.button4.Size = new Size(96, 41);
            this.button4.TabIndex = 8;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(button4_Click);
            this.groupBox1.Controls.Add(this.WebLogView);
            this.groupBox1.Location = new Point(391, 595);
            this.groupBox1.Margin = new Padding(4, 6, 4, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4, 6, 4, 6);
            this.groupBox1.Size = new Size(309, 266);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "공지";
            this.WebLogView.Location = new Point(8, 35);
            this.WebLogView.Margin = new Padding(4, 6, 4, 6);
            this.WebLogView.Multiline = true;
            this.WebLogView.Name = "WebLogView";
            this.WebLogView.Size = new Size(292, 217);
            this.WebLogView.TabIndex = 0;
            this.WebLogView.TabStop = false;
            this.SupportTimer.Tick += new EventHandler(SupportTimer_Tick);
            this.SignUpButton.Location = new Point(363, 420);
            this.SignUpButton.Margin = new Padding(4, 6, 4, 6);
            this.SignUpButton.Name = "button5";
            this.SignUpButton.Size = new Size(206, 45);
            this.SignUpButton.TabIndex = 9;
            this.SignUpButton.TabStop = false;
            this.SignUpButton.Text = "가입";
            this.SignUpButton.UseVisualStyleBackColor = true;
            this.SignUpButton.Click += new EventHandler(SignUpButton_Click);
            this.hopeForm1.ControlBoxColorH = Color.White;
            this.hopeForm1.ControlBoxColorHC = Color.HotPink;
            this.hopeForm1.ControlBoxColorN = Color.White;
            this.hopeForm1.Cursor = Cursors.Default;
            this.hopeForm1.Dock = DockStyle.Top;
            this.hopeForm1.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.hopeForm1.ForeColor = Color.White;
            this.hopeForm1.Image = null;
            this.hopeForm1.Location = new Point(0, 0);
            this.hopeForm1.Margin = new Padding(4, 6, 4, 6);
            this.hopeForm1.MaximizeBox = false;
            this.hopeForm1.MinimizeBox = false;
            this.hopeForm1.Name = "hopeForm1";
            this.hopeForm1.Size = new Size(200, 40);
            this.hopeForm1.TabIndex = 10;
            this.hopeForm1.TabStop = false;
            this.hopeForm1.ThemeColor = Color.Pink;
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.HotPink;
            this.label1.Location = new Point(12, 190);
            this.label1.Name = "label1";
            this.label1.Size = new Size(169, 21);
            this.label1.TabIndex = 12;
            this.label1.Text = "업데이트 : 2026-07-16";
            this.hopeCheckBox1.AutoSize = true;
            this.hopeCheckBox1.CheckedColor = Color.HotPink;
            this.hopeCheckBox1.Cursor = Cursors.Hand;
            this.hopeCheckBox1.DisabledColor = Color.Pink;
            this.hopeCheckBox1.DisabledStringColor = Color.LightPink;
            this.hopeCheckBox1.Enable = true;
            this.hopeCheckBox1.EnabledCheckedColor = Color.HotPink;
            this.hopeCheckBox1.EnabledStringColor = Color.HotPink;
            this.hopeCheckBox1.EnabledUncheckedColor = Color.Pink;
            this.hopeCheckBox1.Font = new Font("Segoe UI", 12f);
            this.hopeCheckBox1.ForeColor = Color.HotPink;
            this.hopeCheckBox1.Location = new Point(13, 149);
            this.hopeCheckBox1.Name = "hopeCheckBox1";
            this.hopeCheckBox1.Size = new Size(119, 20);
            this.hopeCheckBox1.TabIndex = 13;
            this.hopeCheckBox1.TabStop = false;
            this.hopeCheckBox1.Text = "아이디 저장";
            this.hopeCheckBox1.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(9f, 21f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LavenderBlush;
            this.ClientSize = new Size(200, 220);
            base.Controls.Add(this.hopeCheckBox1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.hopeForm1);
            base.Controls.Add(this.SignUpButton);
            base.Controls.Add(this.listBox1);
            base.Controls.Add(this.button4);
            base.Controls.Add(this.userKey);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.Auth);
            this.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ForeColor = SystemColors.ControlText;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 6, 4, 6);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(2560, 1392);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(190, 40);
            this.Name = "Login";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TransparencyKey = Color.Fuchsia;
            this.FormClosing += new FormClosingEventHandler(Login_FormClosing);
            this.Load += new EventHandler(Login_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Login_FormClosing(object sender, FormClosingEventArgs e) {
            // Runs before the window closes, whatever triggered the close.
            Module1.ExitProcess(Module1.CurrentExitCode());
        }

        private void button1_Click(object sender, EventArgs e) {
            MessageBox.Show("Test");
        }

        private void button2_Click(object sender, EventArgs e) {
            MessageBox.Show("Test");
        }

        private void button3_Click(object sender, EventArgs e) {
            MessageBox.Show("Test");
        }

        private void button4_Click(object sender, EventArgs e) {
            MessageBox.Show("Test");
        }

        private void Login_Load(object sender, EventArgs e) {
            this.WebLogView.ScrollBars = ScrollBars.Both;
            this.WebLogView.Text = "";
            this.SupportTimer.Enabled = true;
            // If the file is absent, the key field stays empty and the check box stays as the
            // designer left it.
            string path = Environment.ExpandEnvironmentVariables("%TEMP%\\id.txt");
            if (File.Exists(path)) {
                // ReadAllText returns the file verbatim, including any trailing newline.
                this.userKey.Text = File.ReadAllText(path);
                this.hopeCheckBox1.Checked = true;
                // Moves the caret to the end of the loaded ID, so new typing appends instead of
                // replacing the text.
                this.userKey.SelectionStart = this.userKey.Text.Length;
                this.userKey.SelectionLength = 0;
            }
        }

        private void SignUpButton_Click(object sender, EventArgs e) {
            using (Register register = new Register()) {
                register.ShowDialog();
            }
        }

        private void Auth_Click(object sender, EventArgs e) {
            string key = this.userKey.Text;
            if (string.IsNullOrWhiteSpace(key)) {
                MessageBox.Show("아이디를 입력해주세요", " ");
                return;
            }
            // The same file that Login_Load reads follows the save box.
            string path = Environment.ExpandEnvironmentVariables("%TEMP%\\id.txt");
            if (this.hopeCheckBox1.Checked) {
                File.WriteAllText(path, key);
            } else {
                File.Delete(path);
            }
            DateTime expireTime;
            bool hasExpireLimit;
            if (!LicenseServer.Check(key, out expireTime, out hasExpireLimit)) {
                MessageBox.Show("인증에 실패했습니다", " ");
                return;
            }
            ElswordTool.MyForm form = new ElswordTool.MyForm();
            form.m_currentUserId = key;
            form.m_expireTime = expireTime;
            form.m_hasExpireLimit = hasExpireLimit;
            this.Hide();
            form.ShowDialog();
            this.Close();
        }

        private void SupportTimer_Tick(object sender, EventArgs e) {
            this.SupportTimer.Enabled = false;
        }
    }
}
