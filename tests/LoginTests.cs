/*
 * Tests the sign-in window from outside: the saved-id file under TEMP, what the sign-in button
 * does with it and with a refused or blank key, the sign-up dialog, that closing ends the process,
 * and that a moved window is pulled back inside the screen. Controls are reached by their field
 * names through Field, and each click that can raise modal windows runs through CloseModals, whose
 * result the tests count as one entry per window raised. Windows are hidden or disposed after each
 * test; the closing test runs in a child csharp process instead.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ReaLTaiizor.Controls;
using Xunit;
using static ElswordTool.Tests.Windows;
using ZenbeRa;

namespace ElswordTool.Tests
{
    // No test closes a Login: closing it ends the process.
    public class LoginTests
    {
        /// <summary>
        /// The same file the window reads and writes, so each test first deletes or writes it to
        /// fix its starting state; xUnit runs one class's tests one after another, so they do not
        /// race on it.
        /// </summary>
        static readonly string IdPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "id.txt");

        static Login ShownLogin()
        {
            Login login = new Login();
            login.Show();
            // Lets queued window messages run before the caller reads the fields.
            Application.DoEvents();
            return login;
        }

        [Fact]
        public void LoadFillsTheSavedIdAndTicksTheBoxOnlyWhenTheFileIsThere()
        {
            // File.Delete does not throw when the file is absent, so this also works on a first
            // run.
            File.Delete(IdPath);
            Login without = ShownLogin();
            Assert.Equal("", Field<HopeTextBox>(without, "userKey").Text);
            Assert.False(Field<HopeCheckBox>(without, "hopeCheckBox1").Checked);
            without.Hide();

            File.WriteAllText(IdPath, "saved-id");
            Login with = ShownLogin();
            Assert.Equal("saved-id", Field<HopeTextBox>(with, "userKey").Text);
            Assert.True(Field<HopeCheckBox>(with, "hopeCheckBox1").Checked);
            with.Hide();
        }

        [Fact]
        public void SignInSavesOrRemovesTheIdThenTheRefusalKeepsTheSignInWindow()
        {
            File.Delete(IdPath);
            Login login = ShownLogin();
            Field<HopeTextBox>(login, "userKey").Text = "some-key";
            HopeCheckBox save = Field<HopeCheckBox>(login, "hopeCheckBox1");
            HopeButton auth = Field<HopeButton>(login, "Auth");

            save.Checked = true;
            // The stub licence server refuses every key, so the one modal is the refusal; the id
            // file is still written, which shows saving happens whatever the answer.
            Assert.Single(CloseModals(auth.PerformClick));
            Assert.Equal("some-key", File.ReadAllText(IdPath));
            Assert.True(login.Visible);
            // A refused key must not open the main window.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is MyForm);

            save.Checked = false;
            // With the box unticked the same click deletes the file instead.
            Assert.Single(CloseModals(auth.PerformClick));
            Assert.False(File.Exists(IdPath));
            login.Hide();
        }

        [Fact]
        public void ABlankKeyShowsAMessageAndLeavesTheIdFile()
        {
            File.WriteAllText(IdPath, "kept");
            Login login = ShownLogin();
            // A key of only spaces counts as blank, and the box is unticked so that, if the blank
            // check did not come first, the file would be deleted as in the test above; it stays
            // "kept".
            Field<HopeTextBox>(login, "userKey").Text = "  ";
            Field<HopeCheckBox>(login, "hopeCheckBox1").Checked = false;
            Assert.Single(CloseModals(Field<HopeButton>(login, "Auth").PerformClick));
            Assert.Equal("kept", File.ReadAllText(IdPath));
            login.Hide();
        }

        [Fact]
        public void SignUpOpensTheModalDialog()
        {
            Login login = ShownLogin();
            // The one modal's caption begins with the text Register sets on itself.
            string dialog = Assert.Single(CloseModals(Field<Button>(login, "SignUpButton").PerformClick));
            Assert.StartsWith("가입", dialog);
            login.Hide();
        }

        [Fact]
        public void ClosingTheSignInWindowEndsTheProcessWithItsExitCode()
        {
            string program = typeof(Login).Assembly.Location;
            // The child sets exit code 7 first; if Close ends the process with the current exit
            // code, the process ends with 7 and never reaches the WriteLine.
            ProcessStartInfo start = new ProcessStartInfo("csharp",
                "-r:\"" + program + "\" -r:System.Windows.Forms -e \"Environment.ExitCode = 7; var login = new ZenbeRa.Login(); login.Show(); login.Close(); Console.WriteLine(\\\"still running\\\");\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                // Bounded wait, so a child that hangs fails the test instead of stalling the run.
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(7, process.ExitCode);
                Assert.DoesNotContain("still running", output);
            }
        }

        [Fact]
        public void AWindowMovedPastAnEdgeComesBackInsideTheScreen()
        {
            // The Login is never shown; each Location set is checked right away, so the pull-back
            // must happen inside the setter's move handling.
            Login login = new Login();
            Rectangle area = Screen.FromControl(login).WorkingArea;
            login.Location = new Point(area.Left - 50, area.Top - 30);
            Assert.Equal(area.Location, login.Location);
            login.Location = new Point(area.Right - 10, area.Bottom - 10);
            // Expected points follow FormPositionHelper's clamp: with a working area 0..1920 and a
            // form 300 wide, x = max(0, min(1910, 1920 - 300)) = 1620.
            Assert.Equal(new Point(area.Right - login.Width, area.Bottom - login.Height), login.Location);
            login.Location = new Point(area.Left + 20, area.Top + 40);
            Assert.Equal(new Point(area.Left + 20, area.Top + 40), login.Location);
            login.Dispose();
        }
    }
}
