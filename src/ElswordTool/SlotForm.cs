/*
 * Keeps named presets of paired item numbers in a dictionary that mirrors a temp-folder text file
 * and the combo box list. ReadSlot fills both at startup, and WriteSlot rewrites the whole file
 * after every save or delete. The text boxes hold numbered lists that OnTextboxTextChanged keeps
 * renumbered. Choosing a preset loads its pairs back into the boxes. Running it parses the pairs
 * into tuples and passes them to the parent form through reflection.
 */
using Microsoft.VisualBasic.Devices;
using ReaLTaiizor.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Environment = System.Environment;

namespace ElswordTool
{
    public partial class SlotForm : Form
    {
        /// <summary>
        /// Kept as object, so the parent's method can only be reached by name through reflection in
        /// executeBtn_Click.
        /// </summary>
        object ParentForm; // 부모 폼 인스턴스를 저장
        /// <summary>
        /// Maps a preset name to its pairs stored as "first,second" joined by '|', for example
        /// "100,300|200,400"; the same string is written to the file after '='.
        /// </summary>
        private Dictionary<string, string> slot;


        public SlotForm(object parentForm)
        {
            ParentForm = parentForm; // 부모 폼 인스턴스를 초기화합니다.
            slot = new Dictionary<string, string>();

            InitializeComponent();
            // Must run after InitializeComponent, because it adds names to hopeComboBox1, which is
            // created there.
            ReadSlot();
            TopMost = true;
            LocationChanged += FormPositionHelper.KeepFormOnScreen; // 폼 위치 변경 이벤트 핸들러 추가
            Shown += SlotForm_Shown;
        }
        private void SlotForm_Shown(object sender, EventArgs e)
        {
            BringToFront();
        }
        /// <summary>
        /// Writes one "name=value" line per entry and replaces the file's previous contents, so the
        /// dictionary is always the full source of the file.
        /// </summary>
        void WriteSlot()
        {
            string tmpPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "slot.txt");
            List<string> lines = new List<string>();

            foreach (var entry in slot)
            {
                string line = entry.Key + "=" + entry.Value;
                lines.Add(line);
            }

            File.WriteAllLines(tmpPath, lines.ToArray());
        }
        /// <summary>
        /// Rebuilds the box text so every line reads "n. digits". For example, "1. 12a3" becomes
        /// "12a3" after the prefix is stripped, then "123", giving "1. 123".
        /// </summary>
        private void OnTextboxTextChanged(object sender, EventArgs e)
        {
            if (sender is TextBoxBase textBox)
            {
                // 이벤트 재진입 방지를 위해 이벤트 핸들러 잠시 제거
                textBox.TextChanged -= OnTextboxTextChanged;

                // Empty lines are kept, so a text ending in a line break gets one more numbered
                // line. For example, "11\r\n22\r\n" becomes "1. 11\r\n2. 22\r\n3. ".
                var lines = textBox.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                string newText = "";
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i];
                    // 앞쪽의 숫자와 점(.) 패턴 제거
                    line = Regex.Replace(line, @"^[0-9]+\.\s*", "");
                    string digits = Regex.Replace(line, @"[^0-9]", "");
                    newText += (i + 1) + ". " + digits;
                    if (i < lines.Length - 1)
                        newText += "\r\n";
                }

                // Text is only set when something changed, which avoids needless caret jumps while
                // typing.
                if (textBox.Text != newText)
                {
                    textBox.Text = newText;
                    // Setting Text resets the caret, so it is moved to the end to let typing
                    // continue on the last line.
                    textBox.SelectionStart = textBox.Text.Length;
                }

                // 이벤트 핸들러 재등록
                textBox.TextChanged += OnTextboxTextChanged;
            }
        }
        /// <summary>
        /// Needs a name and both lists. The lists are turned into pairs that are added to the
        /// preset, or start a new preset if the name is not in the dictionary yet.
        /// </summary>
        void OnSaveButtonClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(slotNameText2.Text) &&
                !string.IsNullOrWhiteSpace(firstItemsText2.Text) &&
                !string.IsNullOrWhiteSpace(secondItemsText2.Text))
            {
                string name = slotNameText2.Text;
                // 최종 결과 문자열
                string finalResult = "";
                // Only truly empty lines are removed, so a trailing "3. " line from the
                // renumbering still counts on both sides.
                string[] firstLines = firstItemsText2.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                string[] secondLines = secondItemsText2.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // firstLines(좌측)와 secondLines(우측)의 줄 수가 반드시 일치해야 합니다.
                if (firstLines.Length != secondLines.Length)
                {
                    MessageBox.Show("착용 중인 아이템과 변경할 아이템의 개수(줄 수)가 동일해야 합니다", " ");
                    return;

                }

                int count = firstLines.Length;
                for (int i = 0; i < count; i++)
                {
                    // 각 줄 앞의 숫자와 점(.)까지 제거
                    string cleanedFirstItem = Regex.Replace(firstLines[i], @"^[0-9]+\.\s*", "");
                    string cleanedSecondItem = Regex.Replace(secondLines[i], @"^[0-9]+\.\s*", "");

                    // 앞의 숫자와 점 제거 후 남은 문자열에서 숫자 부분만 추출
                    string numA = Regex.Replace(cleanedFirstItem, @"[^0-9]", "");
                    string numB = Regex.Replace(cleanedSecondItem, @"[^0-9]", "");

                    // A row is kept only when both sides have digits. For example, left "1. 100"
                    // and right "1. 300" become "100,300".
                    if (numA != "" && numB != "")
                    {
                        finalResult += numA + "," + numB + "|";
                    }
                }

                // 마지막 구분자('|') 제거
                finalResult = finalResult.TrimEnd('|');



                // 기존 슬롯 항목 갱신 혹은 새 항목 추가
                if (slot.ContainsKey(name))
                {
                    // An existing preset is appended to, not replaced. Saving "500,600" onto
                    // "100,300" gives "100,300|500,600".
                    if (slot[name].Length > 0 && slot[name].EndsWith("|") == false)
                        slot[name] = slot[name] + "|" + finalResult;
                    else
                        slot[name] = slot[name] + finalResult;
                }
                else
                {
                    slot[name] = finalResult;
                    hopeComboBox1.Items.Add(name);
                }

                // The boxes are cleared only after the file is written, so a failed write leaves
                // the input in place.
                WriteSlot();
                firstItemsText2.Clear();
                secondItemsText2.Clear();

            }
            else
            {
                MessageBox.Show("항목을 입력해주세요", " ");
            }
        }

        void OnDeleteButtonClick(object sender, EventArgs e)
        {
            if (hopeComboBox1.SelectedIndex != -1)
            {
                string selectedName = hopeComboBox1.SelectedItem.ToString();
                // The name is removed from the dictionary, the combo box and, through WriteSlot,
                // the file, so all three stay in step.
                slot.Remove(selectedName);
                hopeComboBox1.Items.RemoveAt(hopeComboBox1.SelectedIndex);

                slotNameText2.Text = "";
                firstItemsText2.Text = "";
                secondItemsText2.Text = "";

                WriteSlot();
            }
        }

        void ReadSlot()
        {
            string slotPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "slot.txt");
            if (File.Exists(slotPath))
            {
                string[] lines = File.ReadAllLines(slotPath);
                foreach (var line in lines)
                {
                    // Lines are split at their last '=', so a name may hold '=', and a later line
                    // with the same name overwrites the stored value.
                    string[] parts = Regex.Split(line, "=(?=[^=]*$)");
                    if (parts.Length == 2)
                    {
                        slot[parts[0]] = parts[1];
                        hopeComboBox1.Items.Add(parts[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Splits the stored pairs back into one number per line for each box. Setting each box's
        /// Text triggers the renumbering handler, so "100,300|200,400" shows as "1. 100", "2. 200"
        /// plus a trailing "3. " line.
        /// </summary>
        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (hopeComboBox1.SelectedIndex != -1)
            {
                string selectedName = hopeComboBox1.SelectedItem.ToString();
                slotNameText2.Text = selectedName;
                string storedItems = slot[selectedName];

                // "|" 문자를 기준으로 분리하여 각 항목("firstGovID,secondGovID")을 배열에 저장
                string[] entries = storedItems.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                string firstResult = "";
                string secondResult = "";

                // 각 항목을 분리
                for (int j = 0; j < entries.Length; j++)
                {
                    string entry = entries[j];
                    string[] numbers = entry.Split(',');
                    if (numbers.Length == 2)
                    {
                        firstResult += numbers[0] + "\r\n";
                        secondResult += numbers[1] + "\r\n";
                    }
                }

                // 수정된 문자열을 UI에 업데이트
                firstItemsText2.Text = firstResult;
                secondItemsText2.Text = secondResult;
            }
        }

        void executeBtn_Click(object sender, EventArgs e)
        {
            // This runs before the selection check, so it happens even when no preset is chosen.
            Module1.WaitForMabinogiWindowAndResize();
            if (hopeComboBox1.SelectedIndex == -1)
            {
                MessageBox.Show("목록에서 슬롯을 선택해주세요", " ");
                return;
            }

            string selectedName = hopeComboBox1.SelectedItem.ToString();
            string storedItem = slot[selectedName];

            // Each "first,second" entry becomes a tuple, and entries without exactly one comma are
            // dropped.
            string[] entries = storedItem.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            List<Tuple<string, string>> itemList = new List<Tuple<string, string>>();

            for (int i = 0; i < entries.Length; i++)
            {
                string entry = entries[i];
                string[] nums = entry.Split(',');
                if (nums.Length == 2)
                {
                    // 첫번째는 M, 두번째는 N으로 저장
                    itemList.Add(new Tuple<string, string>(nums[0], nums[1]));
                }
            }

            if (itemList.Count > 0)
            {
                string methodName = "StartSlotExecution";
                // Looks up a public method by name on the parent's runtime type and passes the
                // tuple list as its only argument.
                MethodInfo mi = ParentForm.GetType().GetMethod(methodName);
                if (mi != null)
                {
                    mi.Invoke(ParentForm, new object[] { itemList });
                    // The window closes only after a successful hand-off. If the method is missing
                    // or no pairs were parsed, it stays open without a message.
                    this.Close(); // SlotForm 창 닫기
                }
            }
        }

    }
}
