/*
 * MainForm is the main window of a folder sync tool. It keeps the sync settings, runs a file
 * comparison on a background worker and shows the result as colour-coded rows in a list view, with
 * counts in the status bar. The constructor sets default state around InitializeComponent.
 * OnLoadForm then picks icons and calls ReadSettingOnStart, and MainForm_Shown restores the saved
 * window bounds and refreshes layout and icons for the current DPI. A comparison goes from
 * CheckButton_Click or AllCheckButton_Click into CheckTargetFiles, which starts
 * SyncTargets.OnDoWork on a BackgroundWorker; CheckFileEnd fills itemsCount, targetsCount and the
 * list view. WndProc, OnLoadForm and MainForm_Shown share dpiOld and dpiNew to decide when layout
 * and icons must be redone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using MulSync.Models;
using MulSync.Properties;
using MulSync.Settings;
using MulSync.Views;
using System.Linq;

namespace MulSync
{
    public partial class MainForm : BaseForm
    {
        // 設定ファイルの設定項目
        // ファイルフィルタの種類
        private const string FILTER_TYPE = "filtertype";
        // パスのサイズ
        private const string FROM_PATH_WIDTH = "frompathwidth";
        private const string TO_PATH_WIDTH = "topathwidth";
        // ウィンドウのサイズ
        private const string WINDOW_WIDTH = "windowwidth";
        private const string WINDOW_HEIGHT = "windowheight";
        private const string WINDOW_MAXIMIZED = "windowmaximized";
        private const string WINDOW_LEFT = "windowleft";
        private const string WINDOW_TOP = "windowtop";
        // 最初のエラーで終了する
        private const string STOP_ON_FIRST_ERROR = "stoponfirsterror";
        /// <summary>
        /// Key paired with IgnoreLess2Second, whose value is handed to the SyncTargets constructor
        /// each time a comparison starts.
        /// </summary>
        private const string IGNORE_LESS_2SEC = "ignoreless2sec";
        // ごみ箱を使う
        private const string USE_TRASH = "usetrash";
        // リストビューに表示する列
        private const int ActionColumn = 1;

        // ネットワーク接続待ち時間（ミリ秒）
        private const int NETWORK_WAIT = 5000;

        // 更新後の振る舞い
        private const int OperationFollowAction = 5;

        // 最近使った設定ファイルの数
        private const int SettingFileHistories = 5;

        // 同期情報
        private List<SyncSetting> _syncSettings;
        /// <summary>
        /// Built by the field initializer, so it exists before the constructor body gives it the
        /// trace source and reads its SyncSettings into _syncSettings.
        /// </summary>
        private readonly AppModel appModel = new AppModel();

        // 同期対象
        private SyncTargets targets;

        // 同期対象リスト
        public List<SyncTargetItem> SyncTargetItems;

        // ログ出力
        public TraceSource Trace { get; set; }

        // 設定ファイル名
        string settingFileName;

        // ポータブルモード
        public bool PortableMode { get; set; }

        //設定ファイルが保存済み
        private bool configSaved;

        public string FileNameArgument { get; set; }

        // ファイルフィルタの設定
        private List<FilterSet> dirFilter;
        private List<FilterSet> fileFilter;

        // コピーの設定
        private List<CopySet> copySettings;

        private bool settingModified;
        /// <summary>
        /// Index of the last selected setting, with -1 for none; both check handlers put it back to
        /// -1 after CheckSettingModified reports that an edited setting was committed.
        /// </summary>
        private int prevSel;

        // 履歴
        private List<SyncSettingFileHistory> syncSettingFileHistories;

        // 比較結果
        private int targetsCount;
        /// <summary>
        /// One count per action status, sized by Consts.ACTION_STATUSES; SetStatusCount and
        /// CheckFileEnd use slots 0 to 4, so that constant must be at least 5.
        /// </summary>
        private int[] itemsCount;

        // ごみ箱を使用する
        public bool UseRecycleBin { get; set; }

        // 最初のエラーで中止
        public bool Stop1stFailed { get; set; }

        /// <summary>
        /// When set, it is passed to each new SyncTargets built by CheckTargetFiles.
        /// </summary>
        public bool IgnoreLess2Second { get; set; }

        // ソート用オブジェクト
        private ListViewItemComparer listSorter;

        // FROM > TO   テキストの色
        Color toFromColor;
        /// <summary>
        /// Row background colours, assigned in the constructor and applied to list rows by the
        /// Set...Color helpers that CheckFileEnd calls for each action.
        /// </summary>
        Color fromToColor;
        Color confrictColor;
        Color keepColor;
        Color deleteColor;

        //説明表示用フォント
        Font actionFont;

        private bool eventSkip;
        
        // ウィンドウの位置（保存用）
        private int _winLeft;
        private int _winTop;
        /// <summary>
        /// -1 marks a size that was never loaded; MainForm_Shown replaces it with the form's
        /// current size before clamping.
        /// </summary>
        private int _winWidth = -1;
        private int _winHeight = -1;
        /// <summary>
        /// Left and top are restored only when both flags are true, so a half-saved position is
        /// ignored and the designer position stays.
        /// </summary>
        private bool _setLeft = false;
        private bool _setTop = false;
        // ウィンドウの位置変更済み
        private bool _shown = false;

        // dll ITaskbarList3
        ITaskbarList3 taskbar;

        // 比較中ダイアログ
        private CheckForm dialog;
        /// <summary>
        /// Holds the worker of the latest comparison; CheckTargetFiles makes a new one per run and
        /// also stores it in targets.Worker.
        /// </summary>
        private BackgroundWorker worker;

        // コピー処理
        private CopyProc copyProc;
        private CopyForm copyDialog;
        private ErrorForm errorForm;

        /// <summary>
        /// Stays true until the first DPI change after start, which WndProc uses only to redo the
        /// layout and not to swap icons.
        /// </summary>
        private bool _firstResizeByChangeDpi = true;

        // コントロール
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer controls; the constructor reads or changes them only after InitializeComponent
        /// has run.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TableLayoutPanel mainTable;
        private System.Windows.Forms.GroupBox SettingGroup;
        private System.Windows.Forms.GroupBox groupBoxSetting;
        private System.Windows.Forms.CheckedListBox checkedListBoxSettings;
        private System.Windows.Forms.ListView syncList;
        private System.Windows.Forms.Label labelSyncSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSource;
        private System.Windows.Forms.Label labelSyncDestination;
        private System.Windows.Forms.TextBox textBoxFrom;
        private System.Windows.Forms.Button buttonFromSelect;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTarget;
        private System.Windows.Forms.TextBox textBoxTo;
        private System.Windows.Forms.Button buttonToSelect;
        private System.Windows.Forms.Label labelSettingName;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.TextBox textBoxSettingName;
        private System.Windows.Forms.ToolStripButton checkButton;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.ToolStripButton allCheckButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton copyButton;
        private System.Windows.Forms.ToolStripMenuItem fromToMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toFromMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem keepMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem checkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allCheckMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem openSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton leftButton;
        private System.Windows.Forms.ToolStripButton rightButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton keepButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCommands;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetail;
        private System.Windows.Forms.ContextMenuStrip listContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fromOpenContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toOpenContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem fromToContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toFromContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keepContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromOpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toOpenMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton leftOpenButton;
        private System.Windows.Forms.ToolStripButton rightOpenButton;
        /// <summary>
        /// Five recent-file entries, one per SettingFileHistories slot; OnLoadForm hides all of
        /// them and clears their text along with the separator.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem5;
        private System.Windows.Forms.ToolStripSeparator historySeparator;
        private System.Windows.Forms.ToolStripMenuItem SettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stop1stToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem fromPropertyContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toPropertyContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem fromPropertyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toPropertyMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton leftPropertyButton;
        private System.Windows.Forms.ToolStripButton rightPropertyButton;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.ToolStripMenuItem ignoreLess2ToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUpDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.ToolStripMenuItem useRecycleBinToolStripMenuItem;
        private System.Windows.Forms.HelpProvider mainHelpProvider;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSettings;
        private System.Windows.Forms.CheckBox checkBoxNoSubFolder;
        private System.Windows.Forms.Button buttonDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem compareBaseContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propCompareToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton compareButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem compareBaseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compareToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAction;

        #region コンストラクタ
        /// <summary>
        /// Sets defaults in a fixed order: fields that need no controls first, then
        /// InitializeComponent, then anything that touches controls, such as ApplyFont and the
        /// group box text.
        /// </summary>
        public MainForm(TraceSource traceSource)
        {
            Trace = traceSource;
            appModel.Trace = traceSource;
            // From here on the form reads and writes the sync settings through _syncSettings.
            _syncSettings = appModel.SyncSettings;

            eventSkip = false;
            // A fixed 10-point Arial font, made once here and kept for the form's lifetime.
            actionFont = new Font("Arial", 10.0F);

            //設定ファイル名
            settingFileName = "";

            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // Must follow InitializeComponent, because the controls it walks from this form only
            // exist after that call.
            ApplyFont(this);

            //設定保存
            configSaved = true;

            //ポータブルモード
            PortableMode = false;

            FileNameArgument = "";

            // ファイルフィルタの設定
            dirFilter = new List<FilterSet>();
            fileFilter = new List<FilterSet>();

            // コピーの設定
            copySettings = new List<CopySet>();

            // 設定が変更されたか
            settingModified = false;

            // グループのテキスト
            groupBoxSetting.Text = Properties.Resources.mesGroupBoxSetting;

            // 前回の選択項目
            prevSel = -1;

            // 最近使った設定ファイル
            syncSettingFileHistories = new List<SyncSettingFileHistory>();
            // Fills all five history slots with disabled, empty entries, so later code can index
            // slots 0 to 4 before any file has been opened.
            for (int i = 0; i < SettingFileHistories; i++)
            {
                
                SyncSettingFileHistory h = new SyncSettingFileHistory();
                h.Filename = "";
                h.Displayname = "";
                h.IsEnabled = false;
                syncSettingFileHistories.Add(h);
            }

            targetsCount = 0;
            // Every count starts at zero, so SetStatusCount shows zeros until the first comparison
            // ends.
            itemsCount = new int[Consts.ACTION_STATUSES];
            for (int i = 0; i < Consts.ACTION_STATUSES; i++)
            {
                itemsCount[i] = 0;
            }

            // Light backgrounds per action: cyan for destination-to-source, green for
            // source-to-destination, yellow for conflicts, white for keep, red for delete.
            toFromColor = Color.FromArgb(196, 255, 255);
            fromToColor = Color.FromArgb(220, 253, 198);
            confrictColor = Color.FromArgb(255, 255, 215);
            keepColor = Color.FromArgb(255, 255, 255);
            deleteColor = Color.FromArgb(255, 220, 220);

            // One comparer is kept for the form's lifetime and reused whenever the list is sorted.
            listSorter = new ListViewItemComparer();
        }
        #endregion

        /// <summary>
        /// Lets BaseForm handle the message first, then redoes layout and icons when a DPI change
        /// message reports a really different DPI.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // BaseForm moves dpiOld on when it scales, so the DPI before the message is kept here.
            float dpiBefore = dpiOld;
            base.WndProc(ref m);

            // Reads the DPI again after the base handler, so dpiNew is the value that now applies
            // to this window.
            if (m.Msg == Win32.WM_DPICHANGED)
            {
                dpiNew = ViewCommon.GetDpi(this);
                // A zero dpiBefore means the DPI was never recorded, and an equal value means
                // nothing changed; in both cases nothing more is done.
                if ((dpiBefore != 0) && (dpiBefore != dpiNew))
                {
                    // The layout is recomputed for the new DPI before the icons are swapped. dpiOld
                    // then holds the new DPI, so a repeated message at the same DPI does nothing.
                    MainForm_Resize(this, new EventArgs());
                    // The first change after start only clears the flag; each later one loads the
                    // icon set that fits dpiNew.
                    if (_firstResizeByChangeDpi == false)
                    {
                        SetIconImage((uint)dpiNew);
                    }
                    else
                    {
                        _firstResizeByChangeDpi = false;
                    }
                    dpiOld = dpiNew;
                }
            }
        }

        /// <summary>
        /// Picks a toolbar icon set by DPI: 192 or more (200%) gets the _2 images, 144 or more
        /// (150%) the _15 images, and anything lower the 16x16 images. For example, 168 falls in
        /// the 150% set and 120 falls in the 16x16 set.
        /// </summary>
        private void SetIconImage(uint dpi)
        {
            // 200%
            if (dpi >= 192)
            {
                checkButton.Image = Resources.Check_2;
                allCheckButton.Image = Resources.AllCheck_2;
                copyButton.Image = Resources.Copy_2;

                leftOpenButton.Image = Resources.LeftOpen_2;
                rightOpenButton.Image = Resources.RightOpen_2;
                leftPropertyButton.Image = Resources.LeftProperty_2;
                rightPropertyButton.Image = Resources.RightProperty_2;
                compareButton.Image = Resources.Compare_2;

                leftButton.Image = Resources.Left_2;
                rightButton.Image = Resources.Right_2;
                keepButton.Image = Resources.Keep_2;
                deleteButton.Image = Resources.Delete_2;
            }
            // 150%
            else if (dpi >= 144)
            {
                checkButton.Image = Resources.Check_15;
                allCheckButton.Image = Resources.AllCheck_15;
                copyButton.Image = Resources.Copy_15;

                leftOpenButton.Image = Resources.LeftOpen_15;
                rightOpenButton.Image = Resources.RightOpen_15;
                leftPropertyButton.Image = Resources.LeftProperty_15;
                rightPropertyButton.Image = Resources.RightProperty_15;
                compareButton.Image = Resources.Compare_15;

                leftButton.Image = Resources.Left_15;
                rightButton.Image = Resources.Right_15;
                keepButton.Image = Resources.Keep_15;
                deleteButton.Image = Resources.Delete_15;
            }
            // 16x16
            else
            {
                // The 16x16 images come from the form's own designer resources, and each button is
                // also set back to 23x22 so that it shrinks after a larger set was shown; the
                // larger branches leave the size to the toolbar.
                var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                checkButton.Image = ((System.Drawing.Image)(resources.GetObject("checkButton.Image")));
                checkButton.Size = new System.Drawing.Size(23, 22);
                allCheckButton.Image = ((System.Drawing.Image)(resources.GetObject("allCheckButton.Image")));
                allCheckButton.Size = new System.Drawing.Size(23, 22);
                copyButton.Image = ((System.Drawing.Image)(resources.GetObject("copyButton.Image")));
                copyButton.Size = new System.Drawing.Size(23, 22);

                leftOpenButton.Image = ((System.Drawing.Image)(resources.GetObject("leftOpenButton.Image")));
                leftOpenButton.Size = new System.Drawing.Size(23, 22);
                rightOpenButton.Image = ((System.Drawing.Image)(resources.GetObject("rightOpenButton.Image")));
                rightOpenButton.Size = new System.Drawing.Size(23, 22);
                leftPropertyButton.Image = ((System.Drawing.Image)(resources.GetObject("leftPropertyButton.Image")));
                leftPropertyButton.Size = new System.Drawing.Size(23, 22);
                rightPropertyButton.Image = ((System.Drawing.Image)(resources.GetObject("rightPropertyButton.Image")));
                rightPropertyButton.Size = new System.Drawing.Size(23, 22);
                // Unlike the other buttons, compare has no designer image and uses
                // Resources.Compare_1.
                compareButton.Image = Resources.Compare_1;
                compareButton.Size = new System.Drawing.Size(23, 22);

                leftButton.Image = ((System.Drawing.Image)(resources.GetObject("leftButton.Image")));
                leftButton.Size = new System.Drawing.Size(23, 22);
                rightButton.Image = ((System.Drawing.Image)(resources.GetObject("rightButton.Image")));
                rightButton.Size = new System.Drawing.Size(23, 22);
                keepButton.Image = ((System.Drawing.Image)(resources.GetObject("keepButton.Image")));
                keepButton.Size = new System.Drawing.Size(23, 22);
                deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
                deleteButton.Size = new System.Drawing.Size(23, 22);
            }

            // ツールバーの高さを変更したので移動する
            toolStrip1.Location = new Point(0, 0);
            // Changing icons changes the toolbar height and width, so the second strip is moved to
            // sit 2 pixels after the first one's new width.
            toolStrip2.Location = new Point(toolStrip1.Width + 2, 0);
        }

        #region 初期化
        /// <summary>
        /// Runs before the form is shown: it records the starting DPI, hides every empty history
        /// entry, disables checking until settings exist and loads the settings.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // dpiOld is taken from the autoscale height, which is treated as the DPI, so WndProc
            // has a nonzero value to compare against.
            dpiOld = this.CurrentAutoScaleDimensions.Height;
            dpiNew = dpiOld;
            SetIconImage((uint)dpiOld);

            // 履歴のメニュー項目
            historyMenuItem1.Visible = false;
            historyMenuItem1.Text = "";
            historyMenuItem2.Visible = false;
            historyMenuItem2.Text = "";
            historyMenuItem3.Visible = false;
            historyMenuItem3.Text = "";
            historyMenuItem4.Visible = false;
            historyMenuItem4.Text = "";
            historyMenuItem5.Visible = false;
            historyMenuItem5.Text = "";
            historySeparator.Visible = false;

            checkButton.Enabled = false;
            checkMenuItem.Enabled = false;

            // The list view spans both table columns.
            mainTable.SetColumnSpan(syncList, 2);

            targetsCount = 0;

            // 設定ファイルを読み込んで同期情報の設定、リストボックスに表示
            ReadSettingOnStart();

            // ステータスの設定
            SetStatusCount();
        }
        #endregion

        // フォーム表示時：保存されたウィンドウ位置を画面内に収めて復元する
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Restores the saved bounds, clamped to the virtual screen, which is the rectangle
            // around all monitors; a window can still land in a gap between monitors.
            if (_setLeft && _setTop)
            {
                // The -1 defaults are replaced by the current size before the clamping, so a
                // missing size falls back to the designer size and the window stays on screen.
                if (_winWidth == -1)
                {
                    _winWidth = this.Width;
                }
                if (_winHeight == -1)
                {
                    _winHeight = this.Height;
                }
                Rectangle screen = SystemInformation.VirtualScreen;
                if (_winLeft < screen.Left)
                {
                    _winLeft = screen.Left;
                }
                // Example: screen width 1920 at left 0, saved left 2000 and width 800 give 2800 >
                // 1920, so left becomes 1120.
                if (screen.Left + screen.Width < _winLeft + _winWidth)
                {
                    _winLeft = screen.Left + screen.Width - _winWidth;
                }
                // For the top edge: a screen height of 1080 at top 0 with saved top 900 and height
                // 600 gives 1500 > 1080, so top becomes 480.
                if (_winTop < screen.Top)
                {
                    _winTop = screen.Top;
                }
                if (screen.Top + screen.Height < _winTop + _winHeight)
                {
                    _winTop = screen.Top + screen.Height - _winHeight;
                }
                this.Left = _winLeft;
                this.Top = _winTop;
                this.Width = _winWidth;
                this.Height = _winHeight;
            }
            // Marks that the saved bounds have been applied.
            _shown = true;

            // The DPI can differ from the one at load once the window sits on its final monitor,
            // so layout and icons are redone, and dpiOld is updated so WndProc compares against
            // the DPI in use.
            dpiNew = ViewCommon.GetDpi(this);
            MainForm_Resize(sender, e);
            SetIconImage((uint)dpiNew);
            dpiOld = dpiNew;
        }

        // 参照ボタンのクリックイベント
        private void ButtonFromSelect_Click(object sender, EventArgs e)
        {
            //指定可能の場合
            using (FolderBrowserDialog dlg_f = new FolderBrowserDialog())
            {
                //フォルダを指定する
                dlg_f.ShowDialog();

                //指定されていない場合は何もしない
                if (String.IsNullOrEmpty(dlg_f.SelectedPath))
                {
                    // The dialog result is not checked; a cancelled new dialog leaves SelectedPath
                    // empty, so the text box keeps its old value.
                    return;
                }

                //テキストボックスに結果を表示
                this.textBoxFrom.Text = dlg_f.SelectedPath;
            }
        }

        // TO側の参照ボタンのクリックイベント
        private void ButtonToSelect_Click(object sender, EventArgs e)
        {
            //指定可能の場合
            using (FolderBrowserDialog dlg_f = new FolderBrowserDialog())
            {
                //フォルダを指定する
                dlg_f.ShowDialog();

                //指定されていない場合は何もしない
                if (dlg_f.SelectedPath.Equals(""))
                {
                    // Same rule as the source side: an empty path leaves textBoxTo as it was.
                    return;
                }

                //テキストボックスに結果を表示
                this.textBoxTo.Text = dlg_f.SelectedPath;
            }
        }

        #region 全て比較メニュー選択
        /// <summary>
        /// Commits any unsaved edit of the selected setting, then compares every setting whether or
        /// not it is ticked.
        /// </summary>
        private void AllCheckButton_Click(object sender, EventArgs e)
        {
            int selection = checkedListBoxSettings.SelectedIndex;

            if (selection != -1)
            {
                // With a pending edit the user may commit it, and an error cancels the whole
                // comparison.
                SettingChangeResult result = CheckSettingModified(selection);
                if (result == SettingChangeResult.settingChanged)
                {
                    // The list item text is refreshed from the committed setting, because the name
                    // may have changed.
                    prevSel = -1;
                    SyncSetting item = _syncSettings[selection];
                    checkedListBoxSettings.Items[selection] = item.Name;
                }
                else if (result == SettingChangeResult.changeError)
                {
                    return;
                }
            }

            this.CheckTargetFiles(true);
        }
        #endregion

        #region 比較ボタンイベント
        /// <summary>
        /// Same commit step as AllCheckButton_Click, but it compares only the ticked settings.
        /// </summary>
        private void CheckButton_Click(object sender, EventArgs e)
        {
            int selection = checkedListBoxSettings.SelectedIndex;

            if (selection != -1)
            {
                SettingChangeResult result = CheckSettingModified(selection);
                if (result == SettingChangeResult.settingChanged)
                {
                    prevSel = -1;
                    SyncSetting item = _syncSettings[selection];
                    checkedListBoxSettings.Items[selection] = item.Name;
                }
                else if (result == SettingChangeResult.changeError)
                {
                    return;
                }
            }

            this.CheckTargetFiles(false);
        }
        #endregion

        #region ターゲットファイルチェック
        /// <summary>
        /// Sets each setting's Execute flag from the tick boxes, or sets all of them when allCheck
        /// is true, checks that the folders can be reached, then starts SyncTargets.OnDoWork on a
        /// new BackgroundWorker with a progress dialog. The result is handled later in
        /// CheckFileEnd.
        /// </summary>
        private void CheckTargetFiles(bool allCheck)
        {
            Trace.TraceInformation("CheckTargetFiles START - Items={0} CheckedIndices={1}", checkedListBoxSettings.Items.Count, checkedListBoxSettings.CheckedIndices.Count);

            int checkedItems = 0;
            // Assumes list box items and _syncSettings share the same indices; an item with no
            // setting at that index would throw.
            for (int item = 0; item < checkedListBoxSettings.Items.Count; item++)
            {
                if (allCheck)
                {
                    checkedItems++;
                    // Every setting gets Execute = true, including ones the user left unticked.
                    _syncSettings[item].Execute = true;
                    continue;
                }

                if (checkedListBoxSettings.GetItemCheckState(item) == CheckState.Checked)
                {
                    checkedItems++;
                    _syncSettings[item].Execute = true;
                }
                else
                {
                    _syncSettings[item].Execute = false;
                }
            }

            Trace.TraceInformation("checkedItems={0} -> {1}", checkedItems, (checkedItems < 1) ? "Will show MessageBox" : "Proceed");
            if (checkedItems < 1)
            {
                //同期対象が１件も選ばれていない場合
                MessageBox.Show(Resources.mesSpecifySyncTarget, Resources.mesError,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //比較で使用するフォルダに接続できない場合
            this.Enabled = false;
            if (!IsAllConnected(allCheck))
            {
                MessageBox.Show(Resources.mesDriveNotReady, Resources.mesError,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Enabled = true;
                return;
            }

            // リストビューのクリア
            syncList.Items.Clear();

            // Copy commands stay off from here until CheckFileEnd has a successful result.
            SetCopyEnabled(false);

            // OSバージョン
            uint version = Win32.GetVersion();
            // GetVersion puts the major version in the low byte and the minor in the next byte.
            // Version 6.1 gives major 6 and minor 1, which passes; 6.0 does not, so no taskbar
            // object is created there.
            uint minor = ((version >> 8) & 0xFF);
            uint major = (version & 0xFF);
            if ((major > 6) || ((major == 6) && (minor > 0)))
            {
                // Once created, taskbar is not cleared, so later runs reuse it.
                taskbar = (ITaskbarList3)new CoTaskbarList();
            }

            // 別スレッドで処理
            targets = new SyncTargets(IgnoreLess2Second);
            targets.Settings = _syncSettings;
            BackgroundWorker worker = new BackgroundWorker();
            Trace.TraceInformation("About to create CheckForm");
            dialog = new CheckForm();
            Trace.TraceInformation("CheckForm created, showing");
            dialog.Worker = worker;
            // The owned, modeless dialog stays above the disabled main form while the worker runs.
            AddOwnedForm(dialog);
            dialog.Show(this);
            dialog.TargetProc = targets;

            this.worker = worker;
            targets.Worker = this.worker;
            // All handlers and flags are set before RunWorkerAsync. Without WorkerReportsProgress
            // a ReportProgress call throws, and without WorkerSupportsCancellation a CancelAsync
            // call throws.
            worker.DoWork += new DoWorkEventHandler(targets.OnDoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CheckFileEnd);
            worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;
            Trace.TraceInformation("RunWorkerAsync");
            worker.RunWorkerAsync();
        }
        #endregion

        // 進行度表示
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that started it, which is the UI thread
            // here, so the progress bar can be set directly; the percentage must stay inside the
            // bar's Minimum to Maximum range.
            dialog.checkProgressBar1.Value = e.ProgressPercentage;
        }

        // ファイルの比較終了
        private void CheckFileEnd(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reads the result, enables the form and closes the dialog, then takes one of three
            // paths: aborted or cancelled, failed, or a successful run that fills the list.
            bool result = targets.CheckResult;

            this.Enabled = true;
            dialog.Close();

            // On abort or cancel all counts go back to zero and the list, the results and the copy
            // commands are cleared.
            if (targets.Aborted || e.Cancelled)
            {
                //処理が中止された場合
                for (int i = 0; i < Consts.ACTION_STATUSES; i++)
                {
                    itemsCount[i] = 0;
                }
                targetsCount = 0;
                // ステータスの設定
                SetStatusCount();
                // taskbar is null on systems where it was never created, so every taskbar call is
                // guarded.
                if (taskbar != null)
                {
                    taskbar.SetProgressState(this.Handle, TBPFLAG.TBPF_NOPROGRESS);
                }

                MessageBox.Show(Resources.mesChackItemAborted, Resources.mesError,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                syncList.Items.Clear();
                targets.targets.Clear();
                SetCopyEnabled(false);
                return;
            }
            // On failure the taskbar shows a full red bar while the message box is open, and is
            // then reset the same way as an abort.
            if (result == false)
            {
                //処理が失敗した場合
                if (taskbar != null) {
                    taskbar.SetProgressState(this.Handle, TBPFLAG.TBPF_ERROR);
                    taskbar.SetProgressValue(this.Handle, 100, 100);
                }
                MessageBox.Show(Resources.mesChackItemFailed + "\n\n" + targets.ErrorMessage, Resources.mesError,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                for (int i = 0; i < Consts.ACTION_STATUSES; i++)
                {
                    itemsCount[i] = 0;
                }
                targetsCount = 0;
                // ステータスの設定
                SetStatusCount();
                if (taskbar != null)
                {
                    taskbar.SetProgressState(this.Handle, TBPFLAG.TBPF_NOPROGRESS);
                }
                syncList.Items.Clear();
                
                targets.targets.Clear();
                SetCopyEnabled(false);
                return;
            }

            //処理成功の場合
            //処理中でない
            if (taskbar != null)
            {
                taskbar.SetProgressState(this.Handle, TBPFLAG.TBPF_NOPROGRESS);
            }
            //同期対象の設定中を表示
            toolStripStatusLabel1.Text = Resources.mesTargetSetting;

            // itemsCount is indexed in the same order that SetStatusCount prints: to-source,
            // to-destination, delete, conflict, keep, one slot for each of the
            // Consts.ACTION_STATUSES counts.
            targetsCount = targets.targets.Count;
            itemsCount[0] = targets.ToSrcItems;
            itemsCount[1] = targets.ToDestItems;
            itemsCount[2] = targets.DeleteItems;
            itemsCount[3] = targets.ConfrictItems;
            itemsCount[4] = targets.NoActionItems;
            // ステータスの設定
            SetStatusCount();

            // Lets the status text and counts repaint before the list is filled, which can take a
            // while for many items.
            Application.DoEvents();

            //比較結果をリストビューに表示
            SyncTargetItems = targets.targets;

            //リストビューに表示
            syncList.BeginUpdate();
            // Rows are built in an array and added in one AddRange inside BeginUpdate/EndUpdate,
            // so the list view redraws once instead of once per row.
            ListViewItem[] items = new ListViewItem[SyncTargetItems.Count];
            for (int i = 0; i < items.Length; i++)
            {
                ListViewItem item = new ListViewItem();
                // Tag keeps the row's index into SyncTargetItems, so the row can be matched to its
                // item even after the list is re-sorted.
                item.Tag = i;
                item.Text = SyncTargetItems[i].FileFrom;

                // Create actions share the text and colour of their direction: CreateSource looks
                // like ToSource and CreateDestination looks like ToDestination.
                switch (SyncTargetItems[i].Direction)
                {
                    case SyncAction.ToSource:
                        item.SubItems.Add(Resources.mesToFrom);
                        SetToFromColor(item);
                        break;
                    case SyncAction.ToDestination:
                        item.SubItems.Add(Resources.mesFromTo);
                        SetFromToColor(item);
                        break;
                    case SyncAction.CreateSource:
                        item.SubItems.Add(Resources.mesToFrom);
                        SetToFromColor(item);
                        break;
                    case SyncAction.CreateDestination:
                        item.SubItems.Add(Resources.mesFromTo);
                        SetFromToColor(item);
                        break;
                    case SyncAction.Confrict:
                        item.SubItems.Add(Resources.mesConfrict);
                        SetConfrictColor(item);
                        break;
                    case SyncAction.NoAction:
                        item.SubItems.Add(Resources.mesKeep);
                        SetKeepColor(item);
                        break;
                    case SyncAction.Delete:
                        item.SubItems.Add(Resources.mesDelete);
                        SetDeleteColor(item);
                        break;
                    default:
                        break;
                }

                // The destination path is added after the action subitem, so a row has source,
                // action and destination in column order.
                item.SubItems.Add(SyncTargetItems[i].FileTo);
                items[i] = item;
            }
            syncList.Items.AddRange(items);
            syncList.EndUpdate();

            //ターゲット設定を消す
            toolStripStatusLabel1.Text = "";

            // The copy commands are enabled only on this successful path.
            SetCopyEnabled(true);
        }

        /// <summary>
        /// ステータスバーの表示を変更
        /// </summary>
        private void SetStatusCount()
        {
            // Builds one line from targetsCount and the five counts in itemsCount order. For
            // example, 10 items with counts 1, 2, 0, 3, 4 read as mesItems then 10, mesToFrom:1,
            // mesFromTo:2, mesDelete:0, mesConfrict:3, mesKeep:4.
            toolStripStatusLabel2.Text = Resources.mesItems + targetsCount.ToString() + " " + Resources.mesToFrom + ":"
                + itemsCount[0].ToString() + " " + Resources.mesFromTo + ":" + itemsCount[1].ToString()
                + " " + Resources.mesDelete + ":" + itemsCount[2].ToString()
                + " " + Resources.mesConfrict + ":" + itemsCount[3].ToString()
                + " " + Resources.mesKeep + ":" + itemsCount[4].ToString();
        }

        /// <summary>
        /// 同期対象のフォルダがすべて接続されているか
        /// </summary>
        /// <param name="allCheck">すべての設定を対象にする</param>
        /// <returns></returns>
        private bool IsAllConnected(bool allCheck)
        {
            // Uses the same selection rule as CheckTargetFiles and the same index match between
            // list items and _syncSettings.
            for (int item = 0; item < checkedListBoxSettings.Items.Count; item++)
            {
                if (allCheck)
                {
                    if (!IsConnected(_syncSettings[item].SyncFrom))
                    {
                        // Stops at the first folder that IsConnected rejects, source before
                        // destination, so the folders after it are not probed.
                        return false;
                    }
                    if (!IsConnected(_syncSettings[item].SyncTo))
                    {
                        return false;
                    }
                    continue;
                }

                if (checkedListBoxSettings.GetItemCheckState(item) == CheckState.Checked)
                {
                    if (!IsConnected(_syncSettings[item].SyncFrom))
                    {
                        return false;
                    }
                    if (!IsConnected(_syncSettings[item].SyncTo))
                    {
                        return false;
                    }
                }
            }
            // Reached when no selected folder fails, which includes an empty list or nothing
            // ticked.
            return true;
        }
    }
}
