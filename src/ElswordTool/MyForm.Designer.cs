using System.Drawing;
using System.Windows.Forms;

namespace ElswordTool
{
    public partial class MyForm : Form
    {
        /// <summary>
        /// Owned components are released only on the disposing path, as in the sign-in window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            startSlotButton = new ReaLTaiizor.Controls.HopeButton();
            SuspendLayout();
            // 
            // startSlotButton
            // 
            startSlotButton.BorderColor = Color.White;
            startSlotButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            startSlotButton.Cursor = Cursors.Hand;
            startSlotButton.DangerColor = Color.LightCoral;
            startSlotButton.DefaultColor = Color.White;
            startSlotButton.Font = new Font("Segoe UI", 12F);
            startSlotButton.HoverTextColor = Color.HotPink;
            startSlotButton.InfoColor = Color.Lavender;
            startSlotButton.Location = new Point(16, 16);
            startSlotButton.Name = "startSlotButton";
            startSlotButton.PrimaryColor = Color.Pink;
            startSlotButton.Size = new Size(248, 40);
            startSlotButton.SuccessColor = Color.PaleGreen;
            startSlotButton.TabIndex = 0;
            startSlotButton.TabStop = false;
            startSlotButton.Text = "슬롯 관리";
            startSlotButton.TextColor = Color.White;
            startSlotButton.WarningColor = Color.MistyRose;
            startSlotButton.Click += (sender, e) => new SlotForm(this).Show();
            // 
            // MyForm
            // 
            BackColor = Color.LavenderBlush;
            ClientSize = new Size(280, 72);
            Controls.Add(startSlotButton);
            Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MaximizeBox = false;
            Name = "MyForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "메인";
            FormClosing += HandleFormClosing;
            ResumeLayout(false);
        }
    }
}
