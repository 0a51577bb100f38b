using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ReaLTaiizor.Controls;
using Xunit;
using static ElswordTool.Tests.Windows;

namespace ElswordTool.Tests
{
    public class SlotTests
    {
        /// <summary>
        /// Each test writes this file before building a SlotForm, so the form loads a known preset
        /// list.
        /// </summary>
        static readonly string SlotPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "slot.txt");

        static SlotForm NewSlotForm(string file)
        {
            File.WriteAllText(SlotPath, file);
            SlotForm slots = new SlotForm(new MyForm());
            slots.Show();
            return slots;
        }

        static List<string> Save(SlotForm slots, string name, string first, string second)
        {
            Field<HopeTextBox>(slots, "slotNameText2").Text = name;
            Field<HopeTextBox>(slots, "firstItemsText2").Text = first;
            Field<HopeTextBox>(slots, "secondItemsText2").Text = second;
            // Gives the messages the save raised; an empty list means the save went through
            // without complaint.
            return CloseModals(Field<HopeButton>(slots, "saveBtn2").PerformClick);
        }

        /// <summary>
        /// Runs the action with the console caught, and gives what the game stand-in printed.
        /// </summary>
        static string[] GameOutput(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter caught = new StringWriter();
            Console.SetOut(caught);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            // RemoveEmptyEntries drops the empty piece after the last newline.
            return caught.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void SavingAPresetWritesTheFileListsItAndSavingAgainAppends()
        {
            SlotForm slots = NewSlotForm("");
            HopeComboBox presets = Field<HopeComboBox>(slots, "hopeComboBox1");
            Assert.Empty(Save(slots, "set", "100\r\n200", "300\r\n400"));
            Assert.Equal(new[] { "set=100,300|200,400" }, File.ReadAllLines(SlotPath));
            Assert.Equal(new object[] { "set" }, presets.Items.Cast<object>());
            // After a save the first list starts over at "1. ".
            Assert.Equal("1. ", Field<HopeTextBox>(slots, "firstItemsText2").Text);

            // Saving under a name already there appends its pairs to that line rather than adding
            // a second preset.
            Assert.Empty(Save(slots, "set", "500", "600"));
            Assert.Equal(new[] { "set=100,300|200,400|500,600" }, File.ReadAllLines(SlotPath));
            Assert.Single(presets.Items);
            slots.Dispose();
        }

        [Fact]
        public void ASaveWithAnEmptyFieldOrListsOfOtherLengthsShowsAMessageAndKeepsTheFile()
        {
            SlotForm slots = NewSlotForm("");
            Assert.Single(Save(slots, "set", "100", ""));
            // An empty list, then lists of 2 and 1 lines, each give one message and leave the file
            // empty.
            Assert.Single(Save(slots, "set", "100\r\n200", "300"));
            Assert.Equal("", File.ReadAllText(SlotPath));
            Assert.Empty(Field<HopeComboBox>(slots, "hopeComboBox1").Items);
            slots.Dispose();
        }

        [Fact]
        public void ANewSlotManagerReadsThePresetsBackAndChoosingOneFillsBothLists()
        {
            // The line without '=' is left out of the list, and the trailing line break adds no
            // preset.
            SlotForm slots = NewSlotForm("one=1,2\r\nbroken\r\ntwo=100,300|200,400\r\n");
            HopeComboBox presets = Field<HopeComboBox>(slots, "hopeComboBox1");
            Assert.Equal(new object[] { "one", "two" }, presets.Items.Cast<object>());

            presets.SelectedIndex = 1;
            Assert.Equal("two", Field<HopeTextBox>(slots, "slotNameText2").Text);
            // Chosen pairs fill the lists numbered from 1, with an empty next number ready for
            // typing.
            Assert.Equal("1. 100\r\n2. 200\r\n3. ", Field<HopeTextBox>(slots, "firstItemsText2").Text);
            Assert.Equal("1. 300\r\n2. 400\r\n3. ", Field<HopeTextBox>(slots, "secondItemsText2").Text);
            slots.Dispose();
        }

        [Fact]
        public void DeletingAPresetRemovesItFromTheListAndTheFile()
        {
            // Lines ending in "\n" alone are read as well.
            SlotForm slots = NewSlotForm("one=1,2\ntwo=3,4\n");
            HopeComboBox presets = Field<HopeComboBox>(slots, "hopeComboBox1");
            presets.SelectedIndex = 0;
            Field<HopeButton>(slots, "deleteBtn").PerformClick();
            Assert.Equal(new object[] { "two" }, presets.Items.Cast<object>());
            Assert.Equal(new[] { "two=3,4" }, File.ReadAllLines(SlotPath));
            Assert.Equal("", Field<HopeTextBox>(slots, "slotNameText2").Text);
            slots.Dispose();
        }

        [Fact]
        public void TypingIntoAListRenumbersItAndKeepsOnlyDigits()
        {
            SlotForm slots = NewSlotForm("");
            HopeTextBox first = Field<HopeTextBox>(slots, "firstItemsText2");
            // The typed "7." is renumbered to "1.", the letter is dropped, and the caret goes to
            // the end.
            first.Text = "7. 12a3\r\n45";
            Assert.Equal("1. 123\r\n2. 45", first.Text);
            Assert.Equal(first.Text.Length, first.SelectionStart);
            slots.Dispose();
        }

        [Fact]
        public void RunningAPresetFromTheMainWindowsSlotManagerHandsThePairsOverAndCloses()
        {
            File.WriteAllText(SlotPath, "set=100,300|200,400\n");
            MyForm main = new MyForm();
            main.Show();
            // The button opens a new SlotForm owned by this main window; DoEvents lets it show so
            // Single finds it.
            Field<HopeButton>(main, "startSlotButton").PerformClick();
            Application.DoEvents();
            SlotForm slots = Application.OpenForms.OfType<SlotForm>().Single();
            Field<HopeComboBox>(slots, "hopeComboBox1").SelectedIndex = 0;

            string[] printed = GameOutput(Field<HopeButton>(slots, "executeBtn").PerformClick);
            Assert.Equal(new[] { "game window: size 1024x768" }, printed);
            Assert.True(slots.IsDisposed);
            Assert.Equal(new[] { Tuple.Create("100", "300"), Tuple.Create("200", "400") }, main.m_slotQueue);
            Assert.True(main.SlotTimer.Enabled);
            // Stopping the timer first keeps a tick from firing while the window closes.
            main.SlotTimer.Stop();
            main.Close();
        }

        [Fact]
        public void RunningWithNoPresetChosenShowsAMessageAndHandsNothingOver()
        {
            MyForm main = new MyForm();
            File.WriteAllText(SlotPath, "set=1,2\n");
            SlotForm slots = new SlotForm(main);
            slots.Show();
            Assert.Single(CloseModals(Field<HopeButton>(slots, "executeBtn").PerformClick));
            // Nothing is handed over and the slot manager stays open when no preset is chosen.
            Assert.Null(main.m_slotQueue);
            Assert.False(slots.IsDisposed);
            slots.Dispose();
            main.Dispose();
        }

        [Fact]
        public void TheRunsTicksSendEachPairToTheGameInOrderThenStop()
        {
            MyForm main = new MyForm();
            main.Show();
            Stopwatch watch = Stopwatch.StartNew();
            string[] printed = GameOutput(() =>
            {
                main.StartSlotExecution(new List<Tuple<string, string>> { Tuple.Create("100", "300"), Tuple.Create("200", "400") });
                // Messages are pumped so the timer ticks; the 15-second bound makes a timer that
                // never stops fail the assertion below rather than hang.
                while (main.SlotTimer.Enabled && watch.ElapsedMilliseconds < 15000)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            });
            Assert.False(main.SlotTimer.Enabled);
            Assert.Equal(new[] { "game window: item 100 -> 300", "game window: item 200 -> 400" }, printed);
            // The index ends at 2, one past the last of the two pairs.
            Assert.Equal(2, main.m_currentSlotIndex);
            main.Close();
        }

        [Fact]
        public void ClosingTheMainWindowStopsTheNoticeTimerAndClosesTheNoticeWindow()
        {
            MyForm main = new MyForm();
            main.Show();
            Timer notice = new Timer();
            notice.Start();
            // notiTimer is not public, so it is set by reflection; notiForm is set directly.
            typeof(MyForm).GetField("notiTimer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, notice);
            main.notiForm = new Form();
            main.notiForm.Show();
            main.Close();
            Assert.False(notice.Enabled);
            // Closing a shown, non-modal form disposes it, so IsDisposed shows the notice window
            // was closed.
            Assert.True(main.notiForm.IsDisposed);
            Assert.True(main.IsDisposed);
        }
    }
}
