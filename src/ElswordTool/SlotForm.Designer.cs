using System.Drawing;
using System.Windows.Forms;

namespace ElswordTool
{
    public partial class SlotForm : Form
    {
        // 디자이너 관련 변수 선언
        private Label label1, label2, label3;
        private ReaLTaiizor.Forms.HopeForm myHopeForm;
        private Label label4;
        private Label label5;
        private ReaLTaiizor.Controls.HopeTextBox slotNameText2;
        private ReaLTaiizor.Controls.HopeTextBox firstItemsText2;
        private ReaLTaiizor.Controls.HopeTextBox secondItemsText2;
        private ReaLTaiizor.Controls.HopeButton saveBtn2;
        private ReaLTaiizor.Controls.HopeButton deleteBtn;
        private ReaLTaiizor.Controls.HopeButton executeBtn;
        private ReaLTaiizor.Controls.HopeComboBox hopeComboBox1;

        void InitializeComponent()
        {
            slotNameText2 = new ReaLTaiizor.Controls.HopeTextBox();
            firstItemsText2 = new ReaLTaiizor.Controls.HopeTextBox();
            secondItemsText2 = new ReaLTaiizor.Controls.HopeTextBox();
            saveBtn2 = new ReaLTaiizor.Controls.HopeButton();
            deleteBtn = new ReaLTaiizor.Controls.HopeButton();
            executeBtn = new ReaLTaiizor.Controls.HopeButton();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            myHopeForm = new ReaLTaiizor.Forms.HopeForm();
            hopeComboBox1 = new ReaLTaiizor.Controls.HopeComboBox();
            label4 = new Label();
            label5 = new Label();
            SuspendLayout();
            // 
            // slotNameText2
            // 
            slotNameText2.BackColor = Color.White;
            slotNameText2.BaseColor = Color.LavenderBlush;
            slotNameText2.BorderColorA = Color.Pink;
            slotNameText2.BorderColorB = Color.Pink;
            slotNameText2.Font = new Font("Segoe UI", 12F);
            slotNameText2.ForeColor = Color.FromArgb(48, 49, 51);
            slotNameText2.Hint = "";
            slotNameText2.Location = new Point(103, 88);
            slotNameText2.MaxLength = 32767;
            slotNameText2.Multiline = false;
            slotNameText2.Name = "slotNameText";
            slotNameText2.PasswordChar = '\0';
            slotNameText2.ScrollBars = ScrollBars.None;
            slotNameText2.SelectedText = "";
            slotNameText2.SelectionLength = 0;
            slotNameText2.SelectionStart = 0;
            slotNameText2.Size = new Size(202, 38);
            slotNameText2.TabIndex = 1;
            slotNameText2.TabStop = false;
            slotNameText2.UseSystemPasswordChar = false;
            // 
            // firstItemsText2
            // 
            firstItemsText2.BackColor = Color.White;
            firstItemsText2.BaseColor = Color.LavenderBlush;
            firstItemsText2.BorderColorA = Color.Pink;
            firstItemsText2.BorderColorB = Color.Pink;
            firstItemsText2.Font = new Font("Segoe UI", 12F);
            firstItemsText2.ForeColor = Color.FromArgb(48, 49, 51);
            firstItemsText2.Hint = "";
            firstItemsText2.Location = new Point(16, 174);
            firstItemsText2.MaxLength = 32767;
            firstItemsText2.Multiline = true;
            firstItemsText2.Name = "firstItemsText";
            firstItemsText2.PasswordChar = '\0';
            firstItemsText2.ScrollBars = ScrollBars.Vertical;
            firstItemsText2.SelectedText = "";
            firstItemsText2.SelectionLength = 0;
            firstItemsText2.SelectionStart = 0;
            firstItemsText2.Size = new Size(240, 240);
            firstItemsText2.TabIndex = 2;
            firstItemsText2.TabStop = false;
            firstItemsText2.UseSystemPasswordChar = false;
            firstItemsText2.TextChanged += OnTextboxTextChanged;
            // 
            // secondItemsText2
            // 
            secondItemsText2.BackColor = Color.White;
            secondItemsText2.BaseColor = Color.LavenderBlush;
            secondItemsText2.BorderColorA = Color.Pink;
            secondItemsText2.BorderColorB = Color.Pink;
            secondItemsText2.Font = new Font("Segoe UI", 12F);
            secondItemsText2.ForeColor = Color.FromArgb(48, 49, 51);
            secondItemsText2.Hint = "";
            secondItemsText2.Location = new Point(277, 174);
            secondItemsText2.MaxLength = 32767;
            secondItemsText2.Multiline = true;
            secondItemsText2.Name = "secondItemsText";
            secondItemsText2.PasswordChar = '\0';
            secondItemsText2.ScrollBars = ScrollBars.Vertical;
            secondItemsText2.SelectedText = "";
            secondItemsText2.SelectionLength = 0;
            secondItemsText2.SelectionStart = 0;
            secondItemsText2.Size = new Size(240, 240);
            secondItemsText2.TabIndex = 3;
            secondItemsText2.TabStop = false;
            secondItemsText2.UseSystemPasswordChar = false;
            secondItemsText2.TextChanged += OnTextboxTextChanged;
            // 
            // saveBtn2
            // 
            saveBtn2.BorderColor = Color.White;
            saveBtn2.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            saveBtn2.Cursor = Cursors.Hand;
            saveBtn2.DangerColor = Color.LightCoral;
            saveBtn2.DefaultColor = Color.White;
            saveBtn2.Font = new Font("Segoe UI", 12F);
            saveBtn2.HoverTextColor = Color.HotPink;
            saveBtn2.InfoColor = Color.Lavender;
            saveBtn2.Location = new Point(311, 88);
            saveBtn2.Name = "saveBtn";
            saveBtn2.PrimaryColor = Color.Pink;
            saveBtn2.Size = new Size(100, 38);
            saveBtn2.SuccessColor = Color.PaleGreen;
            saveBtn2.TabIndex = 5;
            saveBtn2.TabStop = false;
            saveBtn2.Text = "슬롯 저장";
            saveBtn2.TextColor = Color.White;
            saveBtn2.WarningColor = Color.MistyRose;
            saveBtn2.Click += OnSaveButtonClick;
            // 
            // deleteBtn
            // 
            deleteBtn.BorderColor = Color.White;
            deleteBtn.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            deleteBtn.Cursor = Cursors.Hand;
            deleteBtn.DangerColor = Color.LightCoral;
            deleteBtn.DefaultColor = Color.White;
            deleteBtn.Font = new Font("Segoe UI", 12F);
            deleteBtn.HoverTextColor = Color.HotPink;
            deleteBtn.InfoColor = Color.Lavender;
            deleteBtn.Location = new Point(417, 88);
            deleteBtn.Name = "deleteBtn";
            deleteBtn.PrimaryColor = Color.Pink;
            deleteBtn.Size = new Size(100, 38);
            deleteBtn.SuccessColor = Color.PaleGreen;
            deleteBtn.TabIndex = 4;
            deleteBtn.TabStop = false;
            deleteBtn.Text = "슬롯 삭제";
            deleteBtn.TextColor = Color.White;
            deleteBtn.WarningColor = Color.MistyRose;
            deleteBtn.Click += OnDeleteButtonClick;
            // 
            // executeBtn
            // 
            executeBtn.BorderColor = Color.White;
            executeBtn.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            executeBtn.Cursor = Cursors.Hand;
            executeBtn.DangerColor = Color.LightCoral;
            executeBtn.DefaultColor = Color.White;
            executeBtn.Font = new Font("Segoe UI", 12F);
            executeBtn.HoverTextColor = Color.HotPink;
            executeBtn.InfoColor = Color.Lavender;
            executeBtn.Location = new Point(16, 420);
            executeBtn.Name = "executeBtn";
            executeBtn.PrimaryColor = Color.Pink;
            executeBtn.Size = new Size(501, 40);
            executeBtn.SuccessColor = Color.PaleGreen;
            executeBtn.TabIndex = 3;
            executeBtn.TabStop = false;
            executeBtn.Text = "실행";
            executeBtn.TextColor = Color.White;
            executeBtn.WarningColor = Color.MistyRose;
            executeBtn.Click += executeBtn_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 95);
            label1.Name = "label1";
            label1.Size = new Size(85, 21);
            label1.TabIndex = 2;
            label1.Text = "슬롯 이름 :";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 150);
            label2.Name = "label2";
            label2.Size = new Size(182, 21);
            label2.TabIndex = 1;
            label2.Text = "착용 중인 아이템 리스트";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(273, 150);
            label3.Name = "label3";
            label3.Size = new Size(162, 21);
            label3.TabIndex = 0;
            label3.Text = "변경할 아이템 리스트";
            // 
            // myHopeForm
            // 
            myHopeForm.ControlBoxColorH = Color.White;
            myHopeForm.ControlBoxColorHC = Color.HotPink;
            myHopeForm.ControlBoxColorN = Color.White;
            myHopeForm.Cursor = Cursors.Default;
            myHopeForm.Dock = DockStyle.Top;
            myHopeForm.Font = new Font("Segoe UI", 12F);
            myHopeForm.ForeColor = Color.White;
            myHopeForm.Image = null;
            myHopeForm.Location = new Point(0, 0);
            myHopeForm.MaximizeBox = false;
            myHopeForm.MinimizeBox = false;
            myHopeForm.Name = "hopeForm1";
            myHopeForm.Size = new Size(530, 40);
            myHopeForm.TabIndex = 6;
            myHopeForm.ThemeColor = Color.Pink;
            // 
            // hopeComboBox1
            // 
            hopeComboBox1.Cursor = Cursors.Hand;
            hopeComboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            hopeComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            hopeComboBox1.FlatStyle = FlatStyle.Flat;
            hopeComboBox1.Font = new Font("Segoe UI", 12F);
            hopeComboBox1.FormattingEnabled = true;
            hopeComboBox1.ItemHeight = 30;
            hopeComboBox1.Location = new Point(12, 46);
            hopeComboBox1.Name = "hopeComboBox1";
            hopeComboBox1.Size = new Size(505, 36);
            hopeComboBox1.TabIndex = 7;
            hopeComboBox1.TabStop = false;
            hopeComboBox1.SelectedIndexChanged += ComboBox1_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.HotPink;
            label4.Location = new Point(12, 463);
            label4.Name = "label4";
            label4.Size = new Size(486, 21);
            label4.TabIndex = 8;
            label4.Text = "1. 테일즈런너 해상도를 1024x768 (창 모드) 로 설정해야 작동합니다";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.HotPink;
            label5.Location = new Point(12, 490);
            label5.Name = "label5";
            label5.Size = new Size(362, 21);
            label5.TabIndex = 9;
            label5.Text = "2. 반드시 마이룸에 들어간 상태에서 진행해주세요";
            // 
            // SlotForm
            // 
            BackColor = Color.LavenderBlush;
            ClientSize = new Size(530, 520);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(hopeComboBox1);
            Controls.Add(myHopeForm);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(executeBtn);
            Controls.Add(deleteBtn);
            Controls.Add(saveBtn2);
            Controls.Add(secondItemsText2);
            Controls.Add(firstItemsText2);
            Controls.Add(slotNameText2);
            Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MaximumSize = new Size(1920, 1032);
            MinimizeBox = false;
            MinimumSize = new Size(190, 40);
            Name = "SlotForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Slot Manager";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
