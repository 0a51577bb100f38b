/*
 * Holds the main window's state: designer-built controls, hotkey and macro fields, expiry and user
 * fields, and a queue of slot entries that a timer works through. The constructor builds the
 * controls, creates SlotTimer and wires its Tick to OnSlotTimerTick, keeps the window above others
 * and hooks every move to FormPositionHelper.KeepFormOnScreen. StartSlotExecution is the entry
 * point for a run: it loads m_slotQueue, rewinds m_currentSlotIndex to zero and starts SlotTimer,
 * so the tick handler reads its work from those two shared fields. On closing, notiTimer is
 * stopped and notiForm closed, and DisposeComponents releases the designer's component container.
 */
using System;
using System.Windows.Forms;
using ReaLTaiizor.Forms;
using ReaLTaiizor.Controls;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Microsoft.Win32;
using Microsoft.Web.WebView2.Core;

namespace ElswordTool
{
    public partial class MyForm : Form
    {
        /// <summary>
        /// Takes plain EventArgs, so it can be attached to any event whose argument type derives
        /// from EventArgs, including the form's closing events; it only touches notiTimer and
        /// notiForm, leaving SlotTimer as it is.
        /// </summary>
        private void HandleFormClosing(object sender, EventArgs e)
        {
            // Stop timer
            if (notiTimer != null)
            {
                // Stopping first means no further Tick can run against a form that is going away.
                notiTimer.Stop();
            }

            // Ensure notiForm is closed
            if (notiForm != null) notiForm.Close();
        }
        /// <summary>
        /// Until assigned this holds the default DateTime value, DateTime.MinValue.
        /// </summary>
        public DateTime m_expireTime;
        public bool m_hasExpireLimit = false;
        public string m_lastMessage;
        public string m_currentUserId; // 當前登入者的身分證

        /// <summary>
        /// Queues the given pairs and starts ticking; each later Tick of SlotTimer goes to
        /// OnSlotTimerTick, which works from m_slotQueue and m_currentSlotIndex.
        /// </summary>
        public void StartSlotExecution(System.Collections.Generic.List<Tuple<string, string>> groups)
        {
            // A null or empty list leaves the queue, the index and the timer untouched, so a run
            // already under way keeps going.
            if (groups == null || groups.Count == 0)
            {
                // Returning here means an empty request never starts SlotTimer.
                return;
            }

            // The caller's list object itself is stored, not a copy, so items the caller adds or
            // removes afterwards are seen by the tick handler.
            m_slotQueue = groups;
            // Rewinding to zero makes a new run begin at the first pair even when an earlier run
            // stopped partway through the list.
            m_currentSlotIndex = 0;
            // The interval is in milliseconds, so ticks come roughly two seconds apart; a Windows
            // Forms timer raises its first Tick only after one full interval, not at Start.
            SlotTimer.Interval = 2026;
            // Windows Forms timers raise Tick on the UI thread, so the handler can touch controls
            // directly.
            SlotTimer.Start();
        }

        /// <summary>
        /// Sends the pair at m_currentSlotIndex to the game and moves on; after the last pair, or
        /// with no queue, the run stops.
        /// </summary>
        private void OnSlotTimerTick(object sender, EventArgs e)
        {
            if (m_slotQueue != null && m_currentSlotIndex < m_slotQueue.Count)
            {
                Tuple<string, string> pair = m_slotQueue[m_currentSlotIndex];
                GameWindow.ChangeItem(pair.Item1, pair.Item2);
                m_currentSlotIndex++;
            }
            if (m_slotQueue == null || m_currentSlotIndex >= m_slotQueue.Count)
            {
                SlotTimer.Stop();
            }
        }

        /// <summary>
        /// SlotTimer is created here rather than in the designer, so StartSlotExecution is only
        /// usable on a fully constructed form.
        /// </summary>
        public MyForm()
        {
            InitializeComponent();
            // Built without the components container, so DisposeComponents does not dispose this
            // timer.
            SlotTimer = new System.Windows.Forms.Timer();
            // Wired once here; calling StartSlotExecution again does not add a second handler.
            SlotTimer.Tick += new EventHandler(OnSlotTimerTick);
            // Keeps the window above ordinary windows even when it loses focus.
            TopMost = true;
            // Every change of position, whether by dragging or by code, runs KeepFormOnScreen with
            // this form as the sender.
            this.LocationChanged += new EventHandler(FormPositionHelper.KeepFormOnScreen);
        }

        /// <summary>
        /// Each entry is a pair of strings; the list is replaced by each accepted
        /// StartSlotExecution call.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<string, string>> m_slotQueue;
        /// <summary>
        /// Position of the next entry in m_slotQueue; StartSlotExecution sets it back to zero
        /// before each run.
        /// </summary>
        public int m_currentSlotIndex = 0;

        #region 核心變數與 API
        public int m_customHotkey = 0; // 0 means None
        public bool m_isHotkeyDown = false;
        public Timer HotkeyTimer;
        public int m_tempHotkey = 0;
        public int m_tempControlMacroHotkey = 0;
        /// <summary>
        /// Closed by HandleFormClosing when it is not null.
        /// </summary>
        public Form notiForm;
        private global::ReaLTaiizor.Controls.HopeComboBox Hotkey3Combo;
        private Label hotkeyLabel;
        private Label hotkeyStatusLabel;
        private HopeButton setHotkeyButton;
        private HopeTextBox hotkey3TextBox;
        private Label expireLabel;
        private HopeSwitch Hotkey3Switch;
        private HopeComboBox Hotkey2Combo;
        private Label slotLabel;
        private Label slotInfoLabel;
        private HopeButton startSlotButton;
        private HopeTextBox hotkey2TextBox;
        private Label slotNameLabel;
        private HopeSwitch Hotkey2Switch;
        /// <summary>
        /// Stopped by HandleFormClosing when it is not null.
        /// </summary>
        private System.Windows.Forms.Timer notiTimer;
        private int hotkey2Code = 0;
        private bool hotkey2Active = false;
        private int macroStepIndex = 0;
        private int hotkey3Code = 0;
        private bool hotkey3Active = false;
        private int captureTargetId = 0;
        private ContextMenuStrip trayContextMenu;
        private HopeSwitch FeatureSwitch09;
        private Label trayLabel;
        private System.Windows.Forms.TabPage generalTabPage;
        private Label generalTitleLabel;
        private HopeSwitch Hotkey1Switch;
        private HopeTextBox generalTextBox;
        private Label generalInfoLabel;
        private Label generalHintLabel;
        private HopeButton generalButton;
        private HopeComboBox Hotkey1Combo;
        private System.Windows.Forms.TabPage macroTabPage;
        private HopeSwitch FeatureSwitch10;
        private Label macroLabel;
        private HopeButton macroButton;
        private HopeSwitch FeatureSwitch11;
        private Label macroRepeatLabel;
        /// <summary>
        /// Public so that other code can stop the run or read its state.
        /// </summary>
        public System.Windows.Forms.Timer SlotTimer;
        private HopeButton slotSaveButton;
        private HopeTextBox slotSaveTextBox;
        private HopeButton slotDeleteButton;
        private HopeForm baseForm;
        private ReaLTaiizor.Controls.TabPage mainTabPage;
        private System.Windows.Forms.TabPage settingsTabPage;
        private System.Windows.Forms.TabPage keysTabPage;
        private System.Windows.Forms.TabPage controlTabPage;
        private System.Windows.Forms.TabPage autoTabPage;
        private System.Windows.Forms.TabPage aboutTabPage;
        private System.Windows.Forms.TabPage logTabPage;
        private System.Windows.Forms.TabPage updateTabPage;
        private FoxLabel footerLabel;
        private Label versionLabel;
        private HopeSwitch FeatureSwitch12;
        private Label darkModeLabel;
        private HopeSwitch FeatureSwitch13;
        private Label startupLabel;
        private Label startupHintLabel;
        private HopeSwitch FeatureSwitch17;
        private FormContextMenuStrip formMenu;
        private HopeSwitch FeatureSwitch00;
        private HopeSwitch FeatureSwitch19;
        private HopeSwitch FeatureSwitch18;
        private HopeSwitch FeatureSwitch16;
        private HopeSwitch autoUpdateSwitch;
        private HopeSwitch FeatureSwitch04;
        private HopeSwitch FeatureSwitch03;
        private HopeSwitch FeatureSwitch02;
        private HopeSwitch FeatureSwitch01;
        private Label limitLabel;
        private Label repeatLabel;
        private Label compactLabel;
        private Label previewLabel;
        private Label loggingLabel;
        private Label soundLabel;
        private Label notifyLabel;
        private Label autoUpdateLabel;
        private Label topMostLabel;
        private Label minimizeLabel;
        private HopeSwitch FeatureSwitch14;
        private Label bootLabel;
        private HopeButton resetButton;
        private HopeSwitch hideSwitch;
        private Label hideLabel;
        private HopeSwitch FeatureSwitch15;
        private Label pinLabel;
        private Label pinHintLabel;
        private HopeSwitch FeatureSwitch07;
        private HopeSwitch FeatureSwitch06;
        private HopeSwitch FeatureSwitch05;
        private Label tipLabel;
        private System.Windows.Forms.CheckBox expireCheckBox;
        private System.Windows.Forms.Label expireInfoLabel;
        private System.Windows.Forms.Panel expirePanel;
        private ReaLTaiizor.Controls.HopeButton expireButton;
        private System.Windows.Forms.TextBox userIdTextBox;
        private System.Windows.Forms.Button userIdButton;
        private System.Windows.Forms.ComboBox userComboBox;
        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.GroupBox userGroupBox;
        private System.Windows.Forms.Label userHintLabel;
        private System.Windows.Forms.CheckBox coordinateCheckBoxA;
        private ReaLTaiizor.Controls.HopeTextBox passwordTextBox;
        private ReaLTaiizor.Controls.HopeTextBox slotNameTextBox;
        private System.Windows.Forms.Label tokenLabel;
        private System.Windows.Forms.CheckBox clipboardCheckBox;
        private System.Windows.Forms.CheckBox monitorTcpCheckBox;
        private System.Windows.Forms.CheckBox confirmCheckBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.CheckBox featureCheckBoxV;
        private System.Windows.Forms.CheckBox coordinateCheckBoxC;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.GroupBox proxyGroupBox;
        private ReaLTaiizor.Controls.HopeButton proxyButton;
        private System.Windows.Forms.Button proxyTestButton;
        private System.Windows.Forms.CheckBox featureCheckBoxA;
        private ReaLTaiizor.Controls.HopeTextBox proxyTextBox;
        private ReaLTaiizor.Controls.HopeButton proxyApplyButton;
        private System.Windows.Forms.Timer refreshTimer;
        private ReaLTaiizor.Controls.HopeButton closeButton;
        private ReaLTaiizor.Controls.HopeButton minimizeButton;
        private ReaLTaiizor.Controls.HopeButton maximizeButton;
        private System.Windows.Forms.Button cancelButton;
        private ReaLTaiizor.Controls.HopeButton okButton;
        private ReaLTaiizor.Controls.HopeButton saveButton;
        private ReaLTaiizor.Controls.HopeButton loadButton;
        private ReaLTaiizor.Controls.HopeTextBox searchTextBox;
        private Label searchLabel;
        private Label searchHintLabel;
        private Label statusLabel;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button reloadButton;
        private System.Windows.Forms.ComboBox langComboBox;
        private System.Windows.Forms.Label langLabel;
        private System.Windows.Forms.GroupBox webGroupBox;
        private System.Windows.Forms.Label webLabel;
        private System.Windows.Forms.Label webStatusLabel;
        private ReaLTaiizor.Controls.HopeTextBox macroHotkeyTextBox;
        private System.Windows.Forms.Label webUrlLabel;
        private ReaLTaiizor.Controls.HopeButton navigateButton;
        private System.Windows.Forms.Label navigateLabel;
        private System.Windows.Forms.Label loadingLabel;
        private System.Windows.Forms.CheckBox autoEnterCheckBox;
        private System.Windows.Forms.Label versionHintLabel;
        #endregion

        /// <summary>
        /// Designer container; components added to it are released together through
        /// DisposeComponents.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Safe to call when no container was ever created, because a null container is skipped.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                // Disposing the container disposes every component that was added to it.
                components.Dispose();
            }
        }
    }
}
