/*
 * The sign-up dialog that the sign-in window's 가입 button opens.
 */
namespace ZenbeRa {
    using System.Drawing;
    using System.Windows.Forms;

    public class Register : Form {
        public Register() {
            this.Text = "가입";
            this.BackColor = Color.LavenderBlush;
            this.ClientSize = new Size(320, 240);
            this.Font = new Font("Segoe UI", 12f);
            // FixedDialog with the maximise and minimise boxes off keeps the dialog at its 320x240
            // client size, and TopMost keeps it above every window that is not itself topmost.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }
    }
}
