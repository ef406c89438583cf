namespace MulSync {
    public partial class MainForm {
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.mainTable = new System.Windows.Forms.TableLayoutPanel();
            this.SettingGroup = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.checkedListBoxSettings = new System.Windows.Forms.CheckedListBox();
            this.tableLayoutPanelUpDown = new System.Windows.Forms.TableLayoutPanel();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.tableLayoutPanelAction = new System.Windows.Forms.TableLayoutPanel();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.syncList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.listContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fromOpenContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toOpenContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.fromPropertyContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toPropertyContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.compareBaseContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propCompareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.fromToContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toFromContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keepContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxSetting = new System.Windows.Forms.GroupBox();
            this.labelSettingName = new System.Windows.Forms.Label();
            this.textBoxSettingName = new System.Windows.Forms.TextBox();
            this.labelSyncSource = new System.Windows.Forms.Label();
            this.flowLayoutPanelSource = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxFrom = new System.Windows.Forms.TextBox();
            this.buttonFromSelect = new System.Windows.Forms.Button();
            this.labelSyncDestination = new System.Windows.Forms.Label();
            this.flowLayoutPanelTarget = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxTo = new System.Windows.Forms.TextBox();
            this.buttonToSelect = new System.Windows.Forms.Button();
            this.tableLayoutPanelDetail = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxNoSubFolder = new System.Windows.Forms.CheckBox();
            this.buttonDetail = new System.Windows.Forms.Button();
            this.flowLayoutPanelCommands = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.checkButton = new System.Windows.Forms.ToolStripButton();
            this.allCheckButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.leftOpenButton = new System.Windows.Forms.ToolStripButton();
            this.rightOpenButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.leftPropertyButton = new System.Windows.Forms.ToolStripButton();
            this.rightPropertyButton = new System.Windows.Forms.ToolStripButton();
            this.compareButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.leftButton = new System.Windows.Forms.ToolStripButton();
            this.rightButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.keepButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.historyMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.historyMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.historyMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.historyMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.historyMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.historySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.fromPropertyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toPropertyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.compareBaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.fromToMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toFromMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.keepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allCheckMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stop1stToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ignoreLess2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useRecycleBinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainHelpProvider = new System.Windows.Forms.HelpProvider();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.mainTable.SuspendLayout();
            this.SettingGroup.SuspendLayout();
            this.flowLayoutPanelSettings.SuspendLayout();
            this.tableLayoutPanelUpDown.SuspendLayout();
            this.tableLayoutPanelAction.SuspendLayout();
            this.listContextMenuStrip.SuspendLayout();
            this.groupBoxSetting.SuspendLayout();
            this.flowLayoutPanelSource.SuspendLayout();
            this.flowLayoutPanelTarget.SuspendLayout();
            this.tableLayoutPanelDetail.SuspendLayout();
            this.flowLayoutPanelCommands.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
            this.mainHelpProvider.SetHelpKeyword(this.toolStripContainer1.BottomToolStripPanel, resources.GetString("toolStripContainer1.BottomToolStripPanel.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.toolStripContainer1.BottomToolStripPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStripContainer1.BottomToolStripPanel.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.toolStripContainer1.BottomToolStripPanel, resources.GetString("toolStripContainer1.BottomToolStripPanel.HelpString"));
            this.mainHelpProvider.SetShowHelp(this.toolStripContainer1.BottomToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.BottomToolStripPanel.ShowHelp"))));
            // 
            // toolStripContainer1.ContentPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolStripContainer1.ContentPanel.Controls.Add(this.mainTable);
            this.mainHelpProvider.SetHelpKeyword(this.toolStripContainer1.ContentPanel, resources.GetString("toolStripContainer1.ContentPanel.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.toolStripContainer1.ContentPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStripContainer1.ContentPanel.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.toolStripContainer1.ContentPanel, resources.GetString("toolStripContainer1.ContentPanel.HelpString"));
            this.mainHelpProvider.SetShowHelp(this.toolStripContainer1.ContentPanel, ((bool)(resources.GetObject("toolStripContainer1.ContentPanel.ShowHelp"))));
            this.mainHelpProvider.SetHelpKeyword(this.toolStripContainer1, resources.GetString("toolStripContainer1.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.toolStripContainer1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStripContainer1.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.toolStripContainer1, resources.GetString("toolStripContainer1.HelpString"));
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
            this.mainHelpProvider.SetHelpKeyword(this.toolStripContainer1.LeftToolStripPanel, resources.GetString("toolStripContainer1.LeftToolStripPanel.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.toolStripContainer1.LeftToolStripPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStripContainer1.LeftToolStripPanel.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.toolStripContainer1.LeftToolStripPanel, resources.GetString("toolStripContainer1.LeftToolStripPanel.HelpString"));
            this.mainHelpProvider.SetShowHelp(this.toolStripContainer1.LeftToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.LeftToolStripPanel.ShowHelp"))));
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
            this.mainHelpProvider.SetHelpKeyword(this.toolStripContainer1.RightToolStripPanel, resources.GetString("toolStripContainer1.RightToolStripPanel.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.toolStripContainer1.RightToolStripPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStripContainer1.RightToolStripPanel.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.toolStripContainer1.RightToolStripPanel, resources.GetString("toolStripContainer1.RightToolStripPanel.HelpString"));
            this.mainHelpProvider.SetShowHelp(this.toolStripContainer1.RightToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.RightToolStripPanel.ShowHelp"))));
            this.mainHelpProvider.SetShowHelp(this.toolStripContainer1, ((bool)(resources.GetObject("toolStripContainer1.ShowHelp"))));
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip2);
            this.mainHelpProvider.SetHelpKeyword(this.toolStripContainer1.TopToolStripPanel, resources.GetString("toolStripContainer1.TopToolStripPanel.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.toolStripContainer1.TopToolStripPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStripContainer1.TopToolStripPanel.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.toolStripContainer1.TopToolStripPanel, resources.GetString("toolStripContainer1.TopToolStripPanel.HelpString"));
            this.mainHelpProvider.SetShowHelp(this.toolStripContainer1.TopToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.TopToolStripPanel.ShowHelp"))));
            // 
            // mainTable
            // 
            resources.ApplyResources(this.mainTable, "mainTable");
            this.mainTable.Controls.Add(this.SettingGroup, 0, 0);
            this.mainTable.Controls.Add(this.syncList, 0, 1);
            this.mainTable.Controls.Add(this.groupBoxSetting, 1, 0);
            this.mainHelpProvider.SetHelpKeyword(this.mainTable, resources.GetString("mainTable.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.mainTable, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("mainTable.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.mainTable, resources.GetString("mainTable.HelpString"));
            this.mainTable.Name = "mainTable";
            this.mainHelpProvider.SetShowHelp(this.mainTable, ((bool)(resources.GetObject("mainTable.ShowHelp"))));
            // 
            // SettingGroup
            // 
            resources.ApplyResources(this.SettingGroup, "SettingGroup");
            this.SettingGroup.Controls.Add(this.flowLayoutPanelSettings);
            this.mainHelpProvider.SetHelpKeyword(this.SettingGroup, resources.GetString("SettingGroup.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.SettingGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SettingGroup.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.SettingGroup, resources.GetString("SettingGroup.HelpString"));
            this.SettingGroup.Name = "SettingGroup";
            this.mainHelpProvider.SetShowHelp(this.SettingGroup, ((bool)(resources.GetObject("SettingGroup.ShowHelp"))));
            this.SettingGroup.TabStop = false;
            // 
            // flowLayoutPanelSettings
            // 
            resources.ApplyResources(this.flowLayoutPanelSettings, "flowLayoutPanelSettings");
            this.flowLayoutPanelSettings.Controls.Add(this.checkedListBoxSettings);
            this.flowLayoutPanelSettings.Controls.Add(this.tableLayoutPanelUpDown);
            this.flowLayoutPanelSettings.Controls.Add(this.tableLayoutPanelAction);
            this.mainHelpProvider.SetHelpKeyword(this.flowLayoutPanelSettings, resources.GetString("flowLayoutPanelSettings.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.flowLayoutPanelSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("flowLayoutPanelSettings.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.flowLayoutPanelSettings, resources.GetString("flowLayoutPanelSettings.HelpString"));
            this.flowLayoutPanelSettings.Name = "flowLayoutPanelSettings";
            this.mainHelpProvider.SetShowHelp(this.flowLayoutPanelSettings, ((bool)(resources.GetObject("flowLayoutPanelSettings.ShowHelp"))));
            // 
            // checkedListBoxSettings
            // 
            resources.ApplyResources(this.checkedListBoxSettings, "checkedListBoxSettings");
            this.checkedListBoxSettings.FormattingEnabled = true;
            this.mainHelpProvider.SetHelpKeyword(this.checkedListBoxSettings, resources.GetString("checkedListBoxSettings.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.checkedListBoxSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkedListBoxSettings.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.checkedListBoxSettings, resources.GetString("checkedListBoxSettings.HelpString"));
            this.checkedListBoxSettings.Name = "checkedListBoxSettings";
            this.mainHelpProvider.SetShowHelp(this.checkedListBoxSettings, ((bool)(resources.GetObject("checkedListBoxSettings.ShowHelp"))));
            this.checkedListBoxSettings.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBoxSettings_ItemCheck);
            this.checkedListBoxSettings.SelectedIndexChanged += new System.EventHandler(this.CheckedListBoxSettings_SelectedIndexChanged);
            // 
            // tableLayoutPanelUpDown
            // 
            resources.ApplyResources(this.tableLayoutPanelUpDown, "tableLayoutPanelUpDown");
            this.tableLayoutPanelUpDown.Controls.Add(this.buttonUp, 0, 0);
            this.tableLayoutPanelUpDown.Controls.Add(this.buttonDown, 1, 0);
            this.mainHelpProvider.SetHelpKeyword(this.tableLayoutPanelUpDown, resources.GetString("tableLayoutPanelUpDown.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.tableLayoutPanelUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanelUpDown.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.tableLayoutPanelUpDown, resources.GetString("tableLayoutPanelUpDown.HelpString"));
            this.tableLayoutPanelUpDown.Name = "tableLayoutPanelUpDown";
            this.mainHelpProvider.SetShowHelp(this.tableLayoutPanelUpDown, ((bool)(resources.GetObject("tableLayoutPanelUpDown.ShowHelp"))));
            // 
            // buttonUp
            // 
            resources.ApplyResources(this.buttonUp, "buttonUp");
            this.mainHelpProvider.SetHelpKeyword(this.buttonUp, resources.GetString("buttonUp.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.buttonUp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonUp.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.buttonUp, resources.GetString("buttonUp.HelpString"));
            this.buttonUp.Name = "buttonUp";
            this.mainHelpProvider.SetShowHelp(this.buttonUp, ((bool)(resources.GetObject("buttonUp.ShowHelp"))));
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            this.buttonUp.Enter += new System.EventHandler(this.buttonUp_Enter);
            this.buttonUp.Leave += new System.EventHandler(this.buttonUp_Leave);
            this.buttonUp.MouseEnter += new System.EventHandler(this.buttonUp_Enter);
            this.buttonUp.MouseLeave += new System.EventHandler(this.buttonUp_Leave);
            // 
            // buttonDown
            // 
            resources.ApplyResources(this.buttonDown, "buttonDown");
            this.mainHelpProvider.SetHelpKeyword(this.buttonDown, resources.GetString("buttonDown.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.buttonDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonDown.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.buttonDown, resources.GetString("buttonDown.HelpString"));
            this.buttonDown.Name = "buttonDown";
            this.mainHelpProvider.SetShowHelp(this.buttonDown, ((bool)(resources.GetObject("buttonDown.ShowHelp"))));
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            this.buttonDown.Enter += new System.EventHandler(this.buttonDown_Enter);
            this.buttonDown.Leave += new System.EventHandler(this.buttonDown_Leave);
            this.buttonDown.MouseEnter += new System.EventHandler(this.buttonDown_Enter);
            this.buttonDown.MouseLeave += new System.EventHandler(this.buttonDown_Leave);
            // 
            // tableLayoutPanelAction
            // 
            resources.ApplyResources(this.tableLayoutPanelAction, "tableLayoutPanelAction");
            this.tableLayoutPanelAction.Controls.Add(this.buttonNew, 0, 0);
            this.tableLayoutPanelAction.Controls.Add(this.buttonDelete, 1, 0);
            this.mainHelpProvider.SetHelpKeyword(this.tableLayoutPanelAction, resources.GetString("tableLayoutPanelAction.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.tableLayoutPanelAction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanelAction.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.tableLayoutPanelAction, resources.GetString("tableLayoutPanelAction.HelpString"));
            this.tableLayoutPanelAction.Name = "tableLayoutPanelAction";
            this.mainHelpProvider.SetShowHelp(this.tableLayoutPanelAction, ((bool)(resources.GetObject("tableLayoutPanelAction.ShowHelp"))));
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.mainHelpProvider.SetHelpKeyword(this.buttonNew, resources.GetString("buttonNew.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.buttonNew, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonNew.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.buttonNew, resources.GetString("buttonNew.HelpString"));
            this.buttonNew.Name = "buttonNew";
            this.mainHelpProvider.SetShowHelp(this.buttonNew, ((bool)(resources.GetObject("buttonNew.ShowHelp"))));
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.ButtonNew_Click);
            this.buttonNew.Enter += new System.EventHandler(this.ButtonNewHover);
            this.buttonNew.Leave += new System.EventHandler(this.ButtonNewLeaved);
            this.buttonNew.MouseEnter += new System.EventHandler(this.ButtonNewHover);
            this.buttonNew.MouseLeave += new System.EventHandler(this.ButtonNewLeaved);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.mainHelpProvider.SetHelpKeyword(this.buttonDelete, resources.GetString("buttonDelete.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.buttonDelete, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonDelete.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.buttonDelete, resources.GetString("buttonDelete.HelpString"));
            this.buttonDelete.Name = "buttonDelete";
            this.mainHelpProvider.SetShowHelp(this.buttonDelete, ((bool)(resources.GetObject("buttonDelete.ShowHelp"))));
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            this.buttonDelete.Enter += new System.EventHandler(this.ButtonDeleteHover);
            this.buttonDelete.Leave += new System.EventHandler(this.ButtonDeleteLeaved);
            this.buttonDelete.MouseEnter += new System.EventHandler(this.ButtonDeleteHover);
            this.buttonDelete.MouseLeave += new System.EventHandler(this.ButtonDeleteLeaved);
            // 
            // syncList
            // 
            resources.ApplyResources(this.syncList, "syncList");
            this.syncList.AutoArrange = false;
            this.syncList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.syncList.ContextMenuStrip = this.listContextMenuStrip;
            this.syncList.FullRowSelect = true;
            this.syncList.GridLines = true;
            this.mainHelpProvider.SetHelpKeyword(this.syncList, resources.GetString("syncList.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.syncList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("syncList.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.syncList, resources.GetString("syncList.HelpString"));
            this.syncList.HideSelection = false;
            this.syncList.Name = "syncList";
            this.mainHelpProvider.SetShowHelp(this.syncList, ((bool)(resources.GetObject("syncList.ShowHelp"))));
            this.syncList.ShowItemToolTips = true;
            this.syncList.UseCompatibleStateImageBehavior = false;
            this.syncList.View = System.Windows.Forms.View.Details;
            this.syncList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SyncList_ColumnClick);
            this.syncList.SelectedIndexChanged += new System.EventHandler(this.SyncList_SelectedIndexChanged);
            this.syncList.Enter += new System.EventHandler(this.SyncList_Enter);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // listContextMenuStrip
            // 
            resources.ApplyResources(this.listContextMenuStrip, "listContextMenuStrip");
            this.mainHelpProvider.SetHelpKeyword(this.listContextMenuStrip, resources.GetString("listContextMenuStrip.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.listContextMenuStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listContextMenuStrip.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.listContextMenuStrip, resources.GetString("listContextMenuStrip.HelpString"));
            this.listContextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.listContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fromOpenContextMenuItem,
            this.toOpenContextMenuItem,
            this.toolStripSeparator10,
            this.fromPropertyContextMenuItem,
            this.toPropertyContextMenuItem,
            this.toolStripSeparator13,
            this.compareBaseContextMenuItem,
            this.toolStripSeparator7,
            this.fromToContextMenuItem,
            this.toFromContextMenuItem,
            this.keepContextMenuItem,
            this.deleteContextMenuItem});
            this.listContextMenuStrip.Name = "listContextMenuStrip";
            this.mainHelpProvider.SetShowHelp(this.listContextMenuStrip, ((bool)(resources.GetObject("listContextMenuStrip.ShowHelp"))));
            this.listContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ListContextMenuStrip_Opening);
            // 
            // fromOpenContextMenuItem
            // 
            resources.ApplyResources(this.fromOpenContextMenuItem, "fromOpenContextMenuItem");
            this.fromOpenContextMenuItem.Name = "fromOpenContextMenuItem";
            this.fromOpenContextMenuItem.Click += new System.EventHandler(this.FromOpenContextMenuItemClick);
            this.fromOpenContextMenuItem.MouseEnter += new System.EventHandler(this.FromOpenContextMenuItem_MouseEnter);
            this.fromOpenContextMenuItem.MouseLeave += new System.EventHandler(this.FromOpenContextMenuItem_MouseLeave);
            // 
            // toOpenContextMenuItem
            // 
            resources.ApplyResources(this.toOpenContextMenuItem, "toOpenContextMenuItem");
            this.toOpenContextMenuItem.Name = "toOpenContextMenuItem";
            this.toOpenContextMenuItem.Click += new System.EventHandler(this.ToOpenContextMenuItemClick);
            this.toOpenContextMenuItem.MouseEnter += new System.EventHandler(this.ToOpenContextMenuItem_MouseEnter);
            this.toOpenContextMenuItem.MouseLeave += new System.EventHandler(this.ToOpenContextMenuItem_MouseLeave);
            // 
            // toolStripSeparator10
            // 
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // fromPropertyContextMenuItem
            // 
            resources.ApplyResources(this.fromPropertyContextMenuItem, "fromPropertyContextMenuItem");
            this.fromPropertyContextMenuItem.Name = "fromPropertyContextMenuItem";
            this.fromPropertyContextMenuItem.Click += new System.EventHandler(this.FromPropertyContextMenuItem_Click);
            this.fromPropertyContextMenuItem.MouseEnter += new System.EventHandler(this.FromPropertyContextMenuItem_MouseEnter);
            this.fromPropertyContextMenuItem.MouseLeave += new System.EventHandler(this.FromPropertyContextMenuItem_MouseLeave);
            // 
            // toPropertyContextMenuItem
            // 
            resources.ApplyResources(this.toPropertyContextMenuItem, "toPropertyContextMenuItem");
            this.toPropertyContextMenuItem.Name = "toPropertyContextMenuItem";
            this.toPropertyContextMenuItem.Click += new System.EventHandler(this.ToPropertyContextMenuItem_Click);
            this.toPropertyContextMenuItem.MouseEnter += new System.EventHandler(this.ToPropertyContextMenuItem_MouseEnter);
            this.toPropertyContextMenuItem.MouseLeave += new System.EventHandler(this.ToPropertyContextMenuItem_MouseLeave);
            // 
            // toolStripSeparator13
            // 
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // compareBaseContextMenuItem
            // 
            resources.ApplyResources(this.compareBaseContextMenuItem, "compareBaseContextMenuItem");
            this.compareBaseContextMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propCompareToolStripMenuItem});
            this.compareBaseContextMenuItem.Name = "compareBaseContextMenuItem";
            // 
            // propCompareToolStripMenuItem
            // 
            resources.ApplyResources(this.propCompareToolStripMenuItem, "propCompareToolStripMenuItem");
            this.propCompareToolStripMenuItem.Name = "propCompareToolStripMenuItem";
            this.propCompareToolStripMenuItem.Click += new System.EventHandler(this.propCompareToolStripMenuItem_Click);
            this.propCompareToolStripMenuItem.MouseEnter += new System.EventHandler(this.propCompareToolStripMenuItem_Enter);
            this.propCompareToolStripMenuItem.MouseLeave += new System.EventHandler(this.propCompareToolStripMenuItem_Leave);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // fromToContextMenuItem
            // 
            resources.ApplyResources(this.fromToContextMenuItem, "fromToContextMenuItem");
            this.fromToContextMenuItem.Name = "fromToContextMenuItem";
            this.fromToContextMenuItem.Click += new System.EventHandler(this.FromToContextMenuItemClick);
            this.fromToContextMenuItem.MouseEnter += new System.EventHandler(this.FromToContextMenuItem_MouseEnter);
            this.fromToContextMenuItem.MouseLeave += new System.EventHandler(this.FromToContextMenuItem_MouseLeave);
            // 
            // toFromContextMenuItem
            // 
            resources.ApplyResources(this.toFromContextMenuItem, "toFromContextMenuItem");
            this.toFromContextMenuItem.Name = "toFromContextMenuItem";
            this.toFromContextMenuItem.Click += new System.EventHandler(this.ToFromContextMenuItemClick);
            this.toFromContextMenuItem.MouseEnter += new System.EventHandler(this.ToFromContextMenuItem_MouseEnter);
            this.toFromContextMenuItem.MouseLeave += new System.EventHandler(this.ToFromContextMenuItem_MouseLeave);
            // 
            // keepContextMenuItem
            // 
            resources.ApplyResources(this.keepContextMenuItem, "keepContextMenuItem");
            this.keepContextMenuItem.Name = "keepContextMenuItem";
            this.keepContextMenuItem.Click += new System.EventHandler(this.KeepContextMenuItemClick);
            this.keepContextMenuItem.MouseEnter += new System.EventHandler(this.KeepContextMenuItem_MouseEnter);
            this.keepContextMenuItem.MouseLeave += new System.EventHandler(this.KeepContextMenuItem_MouseLeave);
            // 
            // deleteContextMenuItem
            // 
            resources.ApplyResources(this.deleteContextMenuItem, "deleteContextMenuItem");
            this.deleteContextMenuItem.Name = "deleteContextMenuItem";
            this.deleteContextMenuItem.Click += new System.EventHandler(this.DeleteContextMenuItemClick);
            this.deleteContextMenuItem.MouseEnter += new System.EventHandler(this.DeleteContextMenuItem_MouseEnter);
            this.deleteContextMenuItem.MouseLeave += new System.EventHandler(this.DeleteContextMenuItem_MouseLeave);
            // 
            // groupBoxSetting
            // 
            resources.ApplyResources(this.groupBoxSetting, "groupBoxSetting");
            this.groupBoxSetting.Controls.Add(this.labelSettingName);
            this.groupBoxSetting.Controls.Add(this.textBoxSettingName);
            this.groupBoxSetting.Controls.Add(this.labelSyncSource);
            this.groupBoxSetting.Controls.Add(this.flowLayoutPanelSource);
            this.groupBoxSetting.Controls.Add(this.labelSyncDestination);
            this.groupBoxSetting.Controls.Add(this.flowLayoutPanelTarget);
            this.groupBoxSetting.Controls.Add(this.tableLayoutPanelDetail);
            this.groupBoxSetting.Controls.Add(this.flowLayoutPanelCommands);
            this.mainHelpProvider.SetHelpKeyword(this.groupBoxSetting, resources.GetString("groupBoxSetting.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.groupBoxSetting, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxSetting.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.groupBoxSetting, resources.GetString("groupBoxSetting.HelpString"));
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.mainHelpProvider.SetShowHelp(this.groupBoxSetting, ((bool)(resources.GetObject("groupBoxSetting.ShowHelp"))));
            this.groupBoxSetting.TabStop = false;
            // 
            // labelSettingName
            // 
            resources.ApplyResources(this.labelSettingName, "labelSettingName");
            this.mainHelpProvider.SetHelpKeyword(this.labelSettingName, resources.GetString("labelSettingName.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.labelSettingName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelSettingName.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.labelSettingName, resources.GetString("labelSettingName.HelpString"));
            this.labelSettingName.Name = "labelSettingName";
            this.mainHelpProvider.SetShowHelp(this.labelSettingName, ((bool)(resources.GetObject("labelSettingName.ShowHelp"))));
            // 
            // textBoxSettingName
            // 
            resources.ApplyResources(this.textBoxSettingName, "textBoxSettingName");
            this.mainHelpProvider.SetHelpKeyword(this.textBoxSettingName, resources.GetString("textBoxSettingName.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.textBoxSettingName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBoxSettingName.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.textBoxSettingName, resources.GetString("textBoxSettingName.HelpString"));
            this.textBoxSettingName.Name = "textBoxSettingName";
            this.mainHelpProvider.SetShowHelp(this.textBoxSettingName, ((bool)(resources.GetObject("textBoxSettingName.ShowHelp"))));
            this.textBoxSettingName.Enter += new System.EventHandler(this.TextBoxSettingName_MouseEnter);
            this.textBoxSettingName.Leave += new System.EventHandler(this.TextBoxSettingName_Leave);
            this.textBoxSettingName.MouseEnter += new System.EventHandler(this.TextBoxSettingName_MouseEnter);
            this.textBoxSettingName.MouseLeave += new System.EventHandler(this.TextBoxSettingName_MouseLeave);
            // 
            // labelSyncSource
            // 
            resources.ApplyResources(this.labelSyncSource, "labelSyncSource");
            this.mainHelpProvider.SetHelpKeyword(this.labelSyncSource, resources.GetString("labelSyncSource.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.labelSyncSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelSyncSource.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.labelSyncSource, resources.GetString("labelSyncSource.HelpString"));
            this.labelSyncSource.Name = "labelSyncSource";
            this.mainHelpProvider.SetShowHelp(this.labelSyncSource, ((bool)(resources.GetObject("labelSyncSource.ShowHelp"))));
            // 
            // flowLayoutPanelSource
            // 
            resources.ApplyResources(this.flowLayoutPanelSource, "flowLayoutPanelSource");
            this.flowLayoutPanelSource.Controls.Add(this.textBoxFrom);
            this.flowLayoutPanelSource.Controls.Add(this.buttonFromSelect);
            this.mainHelpProvider.SetHelpKeyword(this.flowLayoutPanelSource, resources.GetString("flowLayoutPanelSource.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.flowLayoutPanelSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("flowLayoutPanelSource.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.flowLayoutPanelSource, resources.GetString("flowLayoutPanelSource.HelpString"));
            this.flowLayoutPanelSource.Name = "flowLayoutPanelSource";
            this.mainHelpProvider.SetShowHelp(this.flowLayoutPanelSource, ((bool)(resources.GetObject("flowLayoutPanelSource.ShowHelp"))));
            // 
            // textBoxFrom
            // 
            resources.ApplyResources(this.textBoxFrom, "textBoxFrom");
            this.mainHelpProvider.SetHelpKeyword(this.textBoxFrom, resources.GetString("textBoxFrom.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.textBoxFrom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBoxFrom.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.textBoxFrom, resources.GetString("textBoxFrom.HelpString"));
            this.textBoxFrom.Name = "textBoxFrom";
            this.mainHelpProvider.SetShowHelp(this.textBoxFrom, ((bool)(resources.GetObject("textBoxFrom.ShowHelp"))));
            this.textBoxFrom.Enter += new System.EventHandler(this.TextBoxFromEnterProc);
            this.textBoxFrom.Leave += new System.EventHandler(this.TextBoxFromLeaveProc);
            this.textBoxFrom.MouseEnter += new System.EventHandler(this.TextBoxFromMouseEnter);
            this.textBoxFrom.MouseLeave += new System.EventHandler(this.TextBoxFromMouseLeave);
            // 
            // buttonFromSelect
            // 
            resources.ApplyResources(this.buttonFromSelect, "buttonFromSelect");
            this.mainHelpProvider.SetHelpKeyword(this.buttonFromSelect, resources.GetString("buttonFromSelect.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.buttonFromSelect, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonFromSelect.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.buttonFromSelect, resources.GetString("buttonFromSelect.HelpString"));
            this.buttonFromSelect.Name = "buttonFromSelect";
            this.mainHelpProvider.SetShowHelp(this.buttonFromSelect, ((bool)(resources.GetObject("buttonFromSelect.ShowHelp"))));
            this.buttonFromSelect.UseVisualStyleBackColor = true;
            this.buttonFromSelect.Click += new System.EventHandler(this.ButtonFromSelect_Click);
            this.buttonFromSelect.Enter += new System.EventHandler(this.ButtonFromSelectEnter);
            this.buttonFromSelect.Leave += new System.EventHandler(this.ButtonFromSelectLeave);
            this.buttonFromSelect.MouseEnter += new System.EventHandler(this.ButtonFromSelectMouseEnter);
            this.buttonFromSelect.MouseLeave += new System.EventHandler(this.ButtonFromSelectMouseLeave);
            // 
            // labelSyncDestination
            // 
            resources.ApplyResources(this.labelSyncDestination, "labelSyncDestination");
            this.mainHelpProvider.SetHelpKeyword(this.labelSyncDestination, resources.GetString("labelSyncDestination.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.labelSyncDestination, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelSyncDestination.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.labelSyncDestination, resources.GetString("labelSyncDestination.HelpString"));
            this.labelSyncDestination.Name = "labelSyncDestination";
            this.mainHelpProvider.SetShowHelp(this.labelSyncDestination, ((bool)(resources.GetObject("labelSyncDestination.ShowHelp"))));
            // 
            // flowLayoutPanelTarget
            // 
            resources.ApplyResources(this.flowLayoutPanelTarget, "flowLayoutPanelTarget");
            this.flowLayoutPanelTarget.Controls.Add(this.textBoxTo);
            this.flowLayoutPanelTarget.Controls.Add(this.buttonToSelect);
            this.mainHelpProvider.SetHelpKeyword(this.flowLayoutPanelTarget, resources.GetString("flowLayoutPanelTarget.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.flowLayoutPanelTarget, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("flowLayoutPanelTarget.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.flowLayoutPanelTarget, resources.GetString("flowLayoutPanelTarget.HelpString"));
            this.flowLayoutPanelTarget.Name = "flowLayoutPanelTarget";
            this.mainHelpProvider.SetShowHelp(this.flowLayoutPanelTarget, ((bool)(resources.GetObject("flowLayoutPanelTarget.ShowHelp"))));
            // 
            // textBoxTo
            // 
            resources.ApplyResources(this.textBoxTo, "textBoxTo");
            this.mainHelpProvider.SetHelpKeyword(this.textBoxTo, resources.GetString("textBoxTo.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.textBoxTo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBoxTo.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.textBoxTo, resources.GetString("textBoxTo.HelpString"));
            this.textBoxTo.Name = "textBoxTo";
            this.mainHelpProvider.SetShowHelp(this.textBoxTo, ((bool)(resources.GetObject("textBoxTo.ShowHelp"))));
            this.textBoxTo.Enter += new System.EventHandler(this.TextBoxToMouseEnter);
            this.textBoxTo.Leave += new System.EventHandler(this.TextBoxToLeaveProc);
            this.textBoxTo.MouseEnter += new System.EventHandler(this.TextBoxToMouseEnter);
            this.textBoxTo.MouseLeave += new System.EventHandler(this.TextBoxToMouseLeave);
            // 
            // buttonToSelect
            // 
            resources.ApplyResources(this.buttonToSelect, "buttonToSelect");
            this.mainHelpProvider.SetHelpKeyword(this.buttonToSelect, resources.GetString("buttonToSelect.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.buttonToSelect, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonToSelect.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.buttonToSelect, resources.GetString("buttonToSelect.HelpString"));
            this.buttonToSelect.Name = "buttonToSelect";
            this.mainHelpProvider.SetShowHelp(this.buttonToSelect, ((bool)(resources.GetObject("buttonToSelect.ShowHelp"))));
            this.buttonToSelect.UseVisualStyleBackColor = true;
            this.buttonToSelect.Click += new System.EventHandler(this.ButtonToSelect_Click);
            this.buttonToSelect.Enter += new System.EventHandler(this.ButtonToSelectEnterProc);
            this.buttonToSelect.Leave += new System.EventHandler(this.ButtonToSelectLeaveProc);
            this.buttonToSelect.MouseEnter += new System.EventHandler(this.ButtonToSelectEnterProc);
            this.buttonToSelect.MouseLeave += new System.EventHandler(this.ButtonToSelectLeaveProc);
            // 
            // tableLayoutPanelDetail
            // 
            resources.ApplyResources(this.tableLayoutPanelDetail, "tableLayoutPanelDetail");
            this.tableLayoutPanelDetail.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelDetail.Controls.Add(this.checkBoxNoSubFolder, 0, 0);
            this.tableLayoutPanelDetail.Controls.Add(this.buttonDetail, 1, 0);
            this.mainHelpProvider.SetHelpKeyword(this.tableLayoutPanelDetail, resources.GetString("tableLayoutPanelDetail.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.tableLayoutPanelDetail, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanelDetail.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.tableLayoutPanelDetail, resources.GetString("tableLayoutPanelDetail.HelpString"));
            this.tableLayoutPanelDetail.Name = "tableLayoutPanelDetail";
            this.mainHelpProvider.SetShowHelp(this.tableLayoutPanelDetail, ((bool)(resources.GetObject("tableLayoutPanelDetail.ShowHelp"))));
            // 
            // checkBoxNoSubFolder
            // 
            resources.ApplyResources(this.checkBoxNoSubFolder, "checkBoxNoSubFolder");
            this.mainHelpProvider.SetHelpKeyword(this.checkBoxNoSubFolder, resources.GetString("checkBoxNoSubFolder.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.checkBoxNoSubFolder, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkBoxNoSubFolder.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.checkBoxNoSubFolder, resources.GetString("checkBoxNoSubFolder.HelpString"));
            this.checkBoxNoSubFolder.Name = "checkBoxNoSubFolder";
            this.mainHelpProvider.SetShowHelp(this.checkBoxNoSubFolder, ((bool)(resources.GetObject("checkBoxNoSubFolder.ShowHelp"))));
            this.checkBoxNoSubFolder.UseVisualStyleBackColor = true;
            this.checkBoxNoSubFolder.CheckedChanged += new System.EventHandler(this.checkBoxNoSubFolder_CheckedChanged);
            this.checkBoxNoSubFolder.Enter += new System.EventHandler(this.checkBoxNoSubFolder_Enter);
            this.checkBoxNoSubFolder.Leave += new System.EventHandler(this.checkBoxNoSubFolder_Leave);
            this.checkBoxNoSubFolder.MouseEnter += new System.EventHandler(this.checkBoxNoSubFolder_Enter);
            this.checkBoxNoSubFolder.MouseLeave += new System.EventHandler(this.checkBoxNoSubFolder_Leave);
            // 
            // buttonDetail
            // 
            resources.ApplyResources(this.buttonDetail, "buttonDetail");
            this.mainHelpProvider.SetHelpKeyword(this.buttonDetail, resources.GetString("buttonDetail.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.buttonDetail, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonDetail.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.buttonDetail, resources.GetString("buttonDetail.HelpString"));
            this.buttonDetail.Name = "buttonDetail";
            this.mainHelpProvider.SetShowHelp(this.buttonDetail, ((bool)(resources.GetObject("buttonDetail.ShowHelp"))));
            this.buttonDetail.UseVisualStyleBackColor = true;
            this.buttonDetail.Click += new System.EventHandler(this.ButtonDetail_Click);
            this.buttonDetail.Enter += new System.EventHandler(this.ButtonDetailHover);
            this.buttonDetail.Leave += new System.EventHandler(this.ButtonDetailLeaved);
            this.buttonDetail.MouseEnter += new System.EventHandler(this.ButtonDetailHover);
            this.buttonDetail.MouseLeave += new System.EventHandler(this.ButtonDetailLeaved);
            // 
            // flowLayoutPanelCommands
            // 
            resources.ApplyResources(this.flowLayoutPanelCommands, "flowLayoutPanelCommands");
            this.flowLayoutPanelCommands.Controls.Add(this.buttonAdd);
            this.flowLayoutPanelCommands.Controls.Add(this.buttonUpdate);
            this.mainHelpProvider.SetHelpKeyword(this.flowLayoutPanelCommands, resources.GetString("flowLayoutPanelCommands.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.flowLayoutPanelCommands, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("flowLayoutPanelCommands.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.flowLayoutPanelCommands, resources.GetString("flowLayoutPanelCommands.HelpString"));
            this.flowLayoutPanelCommands.Name = "flowLayoutPanelCommands";
            this.mainHelpProvider.SetShowHelp(this.flowLayoutPanelCommands, ((bool)(resources.GetObject("flowLayoutPanelCommands.ShowHelp"))));
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.mainHelpProvider.SetHelpKeyword(this.buttonAdd, resources.GetString("buttonAdd.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.buttonAdd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonAdd.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.buttonAdd, resources.GetString("buttonAdd.HelpString"));
            this.buttonAdd.Name = "buttonAdd";
            this.mainHelpProvider.SetShowHelp(this.buttonAdd, ((bool)(resources.GetObject("buttonAdd.ShowHelp"))));
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            this.buttonAdd.Enter += new System.EventHandler(this.ButtonAddHover);
            this.buttonAdd.Leave += new System.EventHandler(this.ButtonAddLeaved);
            this.buttonAdd.MouseEnter += new System.EventHandler(this.ButtonAddHover);
            this.buttonAdd.MouseLeave += new System.EventHandler(this.ButtonAddLeaved);
            // 
            // buttonUpdate
            // 
            resources.ApplyResources(this.buttonUpdate, "buttonUpdate");
            this.mainHelpProvider.SetHelpKeyword(this.buttonUpdate, resources.GetString("buttonUpdate.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.buttonUpdate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonUpdate.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.buttonUpdate, resources.GetString("buttonUpdate.HelpString"));
            this.buttonUpdate.Name = "buttonUpdate";
            this.mainHelpProvider.SetShowHelp(this.buttonUpdate, ((bool)(resources.GetObject("buttonUpdate.ShowHelp"))));
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
            this.buttonUpdate.Enter += new System.EventHandler(this.ButtonUpdateHover);
            this.buttonUpdate.Leave += new System.EventHandler(this.ButtonUpdateLeaved);
            this.buttonUpdate.MouseEnter += new System.EventHandler(this.ButtonUpdateHover);
            this.buttonUpdate.MouseLeave += new System.EventHandler(this.ButtonUpdateLeaved);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.mainHelpProvider.SetHelpKeyword(this.toolStrip1, resources.GetString("toolStrip1.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.toolStrip1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStrip1.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.toolStrip1, resources.GetString("toolStrip1.HelpString"));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkButton,
            this.allCheckButton,
            this.toolStripSeparator1,
            this.copyButton});
            this.toolStrip1.Name = "toolStrip1";
            this.mainHelpProvider.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
            // 
            // checkButton
            // 
            resources.ApplyResources(this.checkButton, "checkButton");
            this.checkButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.checkButton.Name = "checkButton";
            this.checkButton.Click += new System.EventHandler(this.CheckButton_Click);
            this.checkButton.MouseEnter += new System.EventHandler(this.CheckButton_MouseEnter);
            this.checkButton.MouseLeave += new System.EventHandler(this.CheckButton_MouseLeave);
            // 
            // allCheckButton
            // 
            resources.ApplyResources(this.allCheckButton, "allCheckButton");
            this.allCheckButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.allCheckButton.Name = "allCheckButton";
            this.allCheckButton.Click += new System.EventHandler(this.AllCheckButton_Click);
            this.allCheckButton.MouseEnter += new System.EventHandler(this.AllCheckButton_MouseEnter);
            this.allCheckButton.MouseLeave += new System.EventHandler(this.AllCheckButton_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // copyButton
            // 
            resources.ApplyResources(this.copyButton, "copyButton");
            this.copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyButton.Name = "copyButton";
            this.copyButton.Click += new System.EventHandler(this.CopyButton_Click);
            this.copyButton.MouseEnter += new System.EventHandler(this.CopyButton_MouseEnter);
            this.copyButton.MouseLeave += new System.EventHandler(this.CopyButton_MouseLeave);
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.mainHelpProvider.SetHelpKeyword(this.toolStrip2, resources.GetString("toolStrip2.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.toolStrip2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStrip2.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.toolStrip2, resources.GetString("toolStrip2.HelpString"));
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftOpenButton,
            this.rightOpenButton,
            this.toolStripSeparator12,
            this.leftPropertyButton,
            this.rightPropertyButton,
            this.compareButton,
            this.toolStripSeparator14,
            this.leftButton,
            this.rightButton,
            this.toolStripSeparator6,
            this.keepButton,
            this.deleteButton});
            this.toolStrip2.Name = "toolStrip2";
            this.mainHelpProvider.SetShowHelp(this.toolStrip2, ((bool)(resources.GetObject("toolStrip2.ShowHelp"))));
            // 
            // leftOpenButton
            // 
            resources.ApplyResources(this.leftOpenButton, "leftOpenButton");
            this.leftOpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.leftOpenButton.Name = "leftOpenButton";
            this.leftOpenButton.Click += new System.EventHandler(this.LeftOpenButton_Click);
            this.leftOpenButton.MouseEnter += new System.EventHandler(this.LeftOpenButton_MouseEnter);
            this.leftOpenButton.MouseLeave += new System.EventHandler(this.LeftOpenButton_MouseLeave);
            // 
            // rightOpenButton
            // 
            resources.ApplyResources(this.rightOpenButton, "rightOpenButton");
            this.rightOpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rightOpenButton.Name = "rightOpenButton";
            this.rightOpenButton.Click += new System.EventHandler(this.RightOpenButton_Click);
            this.rightOpenButton.MouseEnter += new System.EventHandler(this.RightOpenButton_MouseEnter);
            this.rightOpenButton.MouseLeave += new System.EventHandler(this.RightOpenButton_MouseLeave);
            // 
            // toolStripSeparator12
            // 
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // leftPropertyButton
            // 
            resources.ApplyResources(this.leftPropertyButton, "leftPropertyButton");
            this.leftPropertyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.leftPropertyButton.Name = "leftPropertyButton";
            this.leftPropertyButton.Click += new System.EventHandler(this.LeftPropertyButton_Click);
            this.leftPropertyButton.MouseEnter += new System.EventHandler(this.LeftPropertyButton_MouseEnter);
            this.leftPropertyButton.MouseLeave += new System.EventHandler(this.LeftPropertyButton_MouseLeave);
            // 
            // rightPropertyButton
            // 
            resources.ApplyResources(this.rightPropertyButton, "rightPropertyButton");
            this.rightPropertyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rightPropertyButton.Name = "rightPropertyButton";
            this.rightPropertyButton.Click += new System.EventHandler(this.RightPropertyButton_Click);
            this.rightPropertyButton.MouseEnter += new System.EventHandler(this.RightPropertyButton_MouseEnter);
            this.rightPropertyButton.MouseLeave += new System.EventHandler(this.RightPropertyButton_MouseLeave);
            // 
            // compareButton
            // 
            resources.ApplyResources(this.compareButton, "compareButton");
            this.compareButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.compareButton.Name = "compareButton";
            this.compareButton.Click += new System.EventHandler(this.propCompareToolStripMenuItem_Click);
            this.compareButton.MouseEnter += new System.EventHandler(this.propCompareToolStripMenuItem_Enter);
            this.compareButton.MouseLeave += new System.EventHandler(this.propCompareToolStripMenuItem_Leave);
            // 
            // toolStripSeparator14
            // 
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // leftButton
            // 
            resources.ApplyResources(this.leftButton, "leftButton");
            this.leftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.leftButton.Name = "leftButton";
            this.leftButton.Click += new System.EventHandler(this.LeftButton_Click);
            this.leftButton.MouseEnter += new System.EventHandler(this.LeftButton_MouseEnter);
            this.leftButton.MouseLeave += new System.EventHandler(this.LeftButton_MouseLeave);
            // 
            // rightButton
            // 
            resources.ApplyResources(this.rightButton, "rightButton");
            this.rightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rightButton.Name = "rightButton";
            this.rightButton.Click += new System.EventHandler(this.RightButton_Click);
            this.rightButton.MouseEnter += new System.EventHandler(this.RightButton_MouseEnter);
            this.rightButton.MouseLeave += new System.EventHandler(this.RightButton_MouseLeave);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // keepButton
            // 
            resources.ApplyResources(this.keepButton, "keepButton");
            this.keepButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.keepButton.Name = "keepButton";
            this.keepButton.Click += new System.EventHandler(this.KeepButton_Click);
            this.keepButton.MouseEnter += new System.EventHandler(this.KeepButton_MouseEnter);
            this.keepButton.MouseLeave += new System.EventHandler(this.KeepButton_MouseLeave);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            this.deleteButton.MouseEnter += new System.EventHandler(this.DeleteButton_MouseEnter);
            this.deleteButton.MouseLeave += new System.EventHandler(this.DeleteButton_MouseLeave);
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.mainHelpProvider.SetHelpKeyword(this.menuStrip1, resources.GetString("menuStrip1.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.menuStrip1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("menuStrip1.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.menuStrip1, resources.GetString("menuStrip1.HelpString"));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.編集EToolStripMenuItem,
            this.toolStripMenuItem1,
            this.SettingToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.mainHelpProvider.SetShowHelp(this.menuStrip1, ((bool)(resources.GetObject("menuStrip1.ShowHelp"))));
            // 
            // ファイルFToolStripMenuItem
            // 
            resources.ApplyResources(this.ファイルFToolStripMenuItem, "ファイルFToolStripMenuItem");
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSettingMenuItem,
            this.openSettingMenuItem,
            this.saveSettingMenuItem,
            this.saveAsMenuItem,
            this.toolStripSeparator5,
            this.historyMenuItem1,
            this.historyMenuItem2,
            this.historyMenuItem3,
            this.historyMenuItem4,
            this.historyMenuItem5,
            this.historySeparator,
            this.exitMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            // 
            // newSettingMenuItem
            // 
            resources.ApplyResources(this.newSettingMenuItem, "newSettingMenuItem");
            this.newSettingMenuItem.Name = "newSettingMenuItem";
            this.newSettingMenuItem.Click += new System.EventHandler(this.NewSettingMenuItem_Click);
            this.newSettingMenuItem.MouseEnter += new System.EventHandler(this.NewSettingMenuItemMouseEnter);
            this.newSettingMenuItem.MouseLeave += new System.EventHandler(this.NewSettingMenuItemMouseLeave);
            // 
            // openSettingMenuItem
            // 
            resources.ApplyResources(this.openSettingMenuItem, "openSettingMenuItem");
            this.openSettingMenuItem.Name = "openSettingMenuItem";
            this.openSettingMenuItem.Click += new System.EventHandler(this.OpenSettingMenuItem_Click);
            this.openSettingMenuItem.MouseEnter += new System.EventHandler(this.OpenSettingMenuItemMouseEnter);
            this.openSettingMenuItem.MouseLeave += new System.EventHandler(this.OpenSettingMenuItemMouseLeave);
            // 
            // saveSettingMenuItem
            // 
            resources.ApplyResources(this.saveSettingMenuItem, "saveSettingMenuItem");
            this.saveSettingMenuItem.Name = "saveSettingMenuItem";
            this.saveSettingMenuItem.Click += new System.EventHandler(this.SaveSettingMenuItem_Click);
            this.saveSettingMenuItem.MouseEnter += new System.EventHandler(this.SaveSettingMenuItemMouseEnter);
            this.saveSettingMenuItem.MouseLeave += new System.EventHandler(this.SaveSettingMenuItemMouseLeave);
            // 
            // saveAsMenuItem
            // 
            resources.ApplyResources(this.saveAsMenuItem, "saveAsMenuItem");
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Click += new System.EventHandler(this.SaveAsMenuItem_Click);
            this.saveAsMenuItem.MouseEnter += new System.EventHandler(this.SaveAsMenuItemMouseEnter);
            this.saveAsMenuItem.MouseLeave += new System.EventHandler(this.SaveAsMenuItemMouseLeave);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // historyMenuItem1
            // 
            resources.ApplyResources(this.historyMenuItem1, "historyMenuItem1");
            this.historyMenuItem1.Name = "historyMenuItem1";
            this.historyMenuItem1.Click += new System.EventHandler(this.HistoryMenuItem1Click);
            // 
            // historyMenuItem2
            // 
            resources.ApplyResources(this.historyMenuItem2, "historyMenuItem2");
            this.historyMenuItem2.Name = "historyMenuItem2";
            this.historyMenuItem2.Click += new System.EventHandler(this.HistoryMenuItem2Click);
            // 
            // historyMenuItem3
            // 
            resources.ApplyResources(this.historyMenuItem3, "historyMenuItem3");
            this.historyMenuItem3.Name = "historyMenuItem3";
            this.historyMenuItem3.Click += new System.EventHandler(this.HistoryMenuItem3Click);
            // 
            // historyMenuItem4
            // 
            resources.ApplyResources(this.historyMenuItem4, "historyMenuItem4");
            this.historyMenuItem4.Name = "historyMenuItem4";
            this.historyMenuItem4.Click += new System.EventHandler(this.HistoryMenuItem4Click);
            // 
            // historyMenuItem5
            // 
            resources.ApplyResources(this.historyMenuItem5, "historyMenuItem5");
            this.historyMenuItem5.Name = "historyMenuItem5";
            this.historyMenuItem5.Click += new System.EventHandler(this.HistoryMenuItem5Click);
            // 
            // historySeparator
            // 
            resources.ApplyResources(this.historySeparator, "historySeparator");
            this.historySeparator.Name = "historySeparator";
            // 
            // exitMenuItem
            // 
            resources.ApplyResources(this.exitMenuItem, "exitMenuItem");
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Click += new System.EventHandler(this.ExitApplication);
            this.exitMenuItem.MouseEnter += new System.EventHandler(this.ExitMenuItemMouseEnter);
            this.exitMenuItem.MouseLeave += new System.EventHandler(this.ExitMenuItemMouseLeave);
            // 
            // 編集EToolStripMenuItem
            // 
            resources.ApplyResources(this.編集EToolStripMenuItem, "編集EToolStripMenuItem");
            this.編集EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fromOpenMenuItem,
            this.toOpenMenuItem,
            this.toolStripSeparator11,
            this.fromPropertyMenuItem,
            this.toPropertyMenuItem,
            this.toolStripSeparator9,
            this.compareBaseMenuItem,
            this.toolStripSeparator8,
            this.fromToMenuItem,
            this.toFromMenuItem,
            this.toolStripSeparator2,
            this.keepMenuItem,
            this.deleteMenuItem});
            this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            // 
            // fromOpenMenuItem
            // 
            resources.ApplyResources(this.fromOpenMenuItem, "fromOpenMenuItem");
            this.fromOpenMenuItem.Name = "fromOpenMenuItem";
            this.fromOpenMenuItem.Click += new System.EventHandler(this.FromOpenMenuItem_Click);
            this.fromOpenMenuItem.MouseEnter += new System.EventHandler(this.FromOpenMenuItem_MouseEnter);
            this.fromOpenMenuItem.MouseLeave += new System.EventHandler(this.FromOpenMenuItem_MouseLeave);
            // 
            // toOpenMenuItem
            // 
            resources.ApplyResources(this.toOpenMenuItem, "toOpenMenuItem");
            this.toOpenMenuItem.Name = "toOpenMenuItem";
            this.toOpenMenuItem.Click += new System.EventHandler(this.ToOpenMenuItem_Click);
            this.toOpenMenuItem.MouseEnter += new System.EventHandler(this.ToOpenMenuItem_MouseEnter);
            this.toOpenMenuItem.MouseLeave += new System.EventHandler(this.ToOpenMenuItem_MouseLeave);
            // 
            // toolStripSeparator11
            // 
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // fromPropertyMenuItem
            // 
            resources.ApplyResources(this.fromPropertyMenuItem, "fromPropertyMenuItem");
            this.fromPropertyMenuItem.Name = "fromPropertyMenuItem";
            this.fromPropertyMenuItem.Click += new System.EventHandler(this.FromPropertyMenuItem_Click);
            this.fromPropertyMenuItem.MouseEnter += new System.EventHandler(this.FromPropertyMenuItem_MouseEnter);
            this.fromPropertyMenuItem.MouseLeave += new System.EventHandler(this.FromPropertyMenuItem_MouseLeave);
            // 
            // toPropertyMenuItem
            // 
            resources.ApplyResources(this.toPropertyMenuItem, "toPropertyMenuItem");
            this.toPropertyMenuItem.Name = "toPropertyMenuItem";
            this.toPropertyMenuItem.Click += new System.EventHandler(this.ToPropertyMenuItem_Click);
            this.toPropertyMenuItem.MouseEnter += new System.EventHandler(this.ToPropertyMenuItem_MouseEnter);
            this.toPropertyMenuItem.MouseLeave += new System.EventHandler(this.ToPropertyMenuItem_MouseLeave);
            // 
            // toolStripSeparator9
            // 
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // compareBaseMenuItem
            // 
            resources.ApplyResources(this.compareBaseMenuItem, "compareBaseMenuItem");
            this.compareBaseMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.compareToolStripMenuItem});
            this.compareBaseMenuItem.Name = "compareBaseMenuItem";
            // 
            // compareToolStripMenuItem
            // 
            resources.ApplyResources(this.compareToolStripMenuItem, "compareToolStripMenuItem");
            this.compareToolStripMenuItem.Name = "compareToolStripMenuItem";
            this.compareToolStripMenuItem.Click += new System.EventHandler(this.propCompareToolStripMenuItem_Click);
            this.compareToolStripMenuItem.MouseEnter += new System.EventHandler(this.propCompareToolStripMenuItem_Enter);
            this.compareToolStripMenuItem.MouseLeave += new System.EventHandler(this.propCompareToolStripMenuItem_Leave);
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // fromToMenuItem
            // 
            resources.ApplyResources(this.fromToMenuItem, "fromToMenuItem");
            this.fromToMenuItem.Name = "fromToMenuItem";
            this.fromToMenuItem.Click += new System.EventHandler(this.FromToMenuItem_Click);
            this.fromToMenuItem.MouseEnter += new System.EventHandler(this.RightMenuItemMouseEnter);
            this.fromToMenuItem.MouseLeave += new System.EventHandler(this.RightMenuItemMouseLeave);
            // 
            // toFromMenuItem
            // 
            resources.ApplyResources(this.toFromMenuItem, "toFromMenuItem");
            this.toFromMenuItem.Name = "toFromMenuItem";
            this.toFromMenuItem.Click += new System.EventHandler(this.ToFromMenuItem_Click);
            this.toFromMenuItem.MouseEnter += new System.EventHandler(this.LeftMenuItemMouseEnter);
            this.toFromMenuItem.MouseLeave += new System.EventHandler(this.LeftMenuItemMouseLeave);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // keepMenuItem
            // 
            resources.ApplyResources(this.keepMenuItem, "keepMenuItem");
            this.keepMenuItem.Name = "keepMenuItem";
            this.keepMenuItem.Click += new System.EventHandler(this.KeepMenuItem_Click);
            this.keepMenuItem.MouseEnter += new System.EventHandler(this.KeepMenuItemMouseEnter);
            this.keepMenuItem.MouseLeave += new System.EventHandler(this.KeepMenuItemMouseLeave);
            // 
            // deleteMenuItem
            // 
            resources.ApplyResources(this.deleteMenuItem, "deleteMenuItem");
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
            this.deleteMenuItem.MouseEnter += new System.EventHandler(this.DeleteMenuItemMouseEnter);
            this.deleteMenuItem.MouseLeave += new System.EventHandler(this.DeleteMenuItemMouseLeave);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkMenuItem,
            this.allCheckMenuItem,
            this.toolStripSeparator3,
            this.copyMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // checkMenuItem
            // 
            resources.ApplyResources(this.checkMenuItem, "checkMenuItem");
            this.checkMenuItem.Name = "checkMenuItem";
            this.checkMenuItem.Click += new System.EventHandler(this.CheckMenuItem_Click);
            this.checkMenuItem.MouseEnter += new System.EventHandler(this.CheckMenuItemMouseEnter);
            this.checkMenuItem.MouseLeave += new System.EventHandler(this.CheckMenuItemMouseLeave);
            // 
            // allCheckMenuItem
            // 
            resources.ApplyResources(this.allCheckMenuItem, "allCheckMenuItem");
            this.allCheckMenuItem.Name = "allCheckMenuItem";
            this.allCheckMenuItem.Click += new System.EventHandler(this.AllCheckMenuItem_Click);
            this.allCheckMenuItem.MouseEnter += new System.EventHandler(this.AllCheckMenuItemMouseEnter);
            this.allCheckMenuItem.MouseLeave += new System.EventHandler(this.AllCheckMenuItemMouseLeave);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // copyMenuItem
            // 
            resources.ApplyResources(this.copyMenuItem, "copyMenuItem");
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Click += new System.EventHandler(this.CopyMenuItem_Click);
            this.copyMenuItem.MouseEnter += new System.EventHandler(this.CopyMenuItemMouseEnter);
            this.copyMenuItem.MouseLeave += new System.EventHandler(this.CopyMenuItemMouseLeave);
            // 
            // SettingToolStripMenuItem
            // 
            resources.ApplyResources(this.SettingToolStripMenuItem, "SettingToolStripMenuItem");
            this.SettingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stop1stToolStripMenuItem,
            this.ignoreLess2ToolStripMenuItem,
            this.useRecycleBinToolStripMenuItem});
            this.SettingToolStripMenuItem.Name = "SettingToolStripMenuItem";
            // 
            // stop1stToolStripMenuItem
            // 
            resources.ApplyResources(this.stop1stToolStripMenuItem, "stop1stToolStripMenuItem");
            this.stop1stToolStripMenuItem.CheckOnClick = true;
            this.stop1stToolStripMenuItem.Name = "stop1stToolStripMenuItem";
            this.stop1stToolStripMenuItem.CheckedChanged += new System.EventHandler(this.stop1stToolStripMenuItem_CheckedChanged);
            // 
            // ignoreLess2ToolStripMenuItem
            // 
            resources.ApplyResources(this.ignoreLess2ToolStripMenuItem, "ignoreLess2ToolStripMenuItem");
            this.ignoreLess2ToolStripMenuItem.Checked = true;
            this.ignoreLess2ToolStripMenuItem.CheckOnClick = true;
            this.ignoreLess2ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ignoreLess2ToolStripMenuItem.Name = "ignoreLess2ToolStripMenuItem";
            this.ignoreLess2ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.ignoreLess2ToolStripMenuItem_CheckedChanged);
            // 
            // useRecycleBinToolStripMenuItem
            // 
            resources.ApplyResources(this.useRecycleBinToolStripMenuItem, "useRecycleBinToolStripMenuItem");
            this.useRecycleBinToolStripMenuItem.CheckOnClick = true;
            this.useRecycleBinToolStripMenuItem.Name = "useRecycleBinToolStripMenuItem";
            this.useRecycleBinToolStripMenuItem.CheckedChanged += new System.EventHandler(this.useRecycleBinToolStripMenuItem_CheckedChanged);
            // 
            // ヘルプHToolStripMenuItem
            // 
            resources.ApplyResources(this.ヘルプHToolStripMenuItem, "ヘルプHToolStripMenuItem");
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpMenuItem,
            this.toolStripSeparator4,
            this.aboutMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            // 
            // helpMenuItem
            // 
            resources.ApplyResources(this.helpMenuItem, "helpMenuItem");
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Click += new System.EventHandler(this.HelpMenuItem_Click);
            this.helpMenuItem.MouseEnter += new System.EventHandler(this.HelpMenuItemMouseEnter);
            this.helpMenuItem.MouseLeave += new System.EventHandler(this.HelpMenuItemMouseLeave);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // aboutMenuItem
            // 
            resources.ApplyResources(this.aboutMenuItem, "aboutMenuItem");
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            this.aboutMenuItem.MouseEnter += new System.EventHandler(this.AboutMenuItemMouseEnter);
            this.aboutMenuItem.MouseLeave += new System.EventHandler(this.AboutMenuItemMouseLeave);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.mainHelpProvider.SetHelpKeyword(this.statusStrip1, resources.GetString("statusStrip1.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this.statusStrip1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statusStrip1.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this.statusStrip1, resources.GetString("statusStrip1.HelpString"));
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Name = "statusStrip1";
            this.mainHelpProvider.SetShowHelp(this.statusStrip1, ((bool)(resources.GetObject("statusStrip1.ShowHelp"))));
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // mainHelpProvider
            // 
            resources.ApplyResources(this.mainHelpProvider, "mainHelpProvider");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.mainHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.mainHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.mainHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.mainHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.mainTable.ResumeLayout(false);
            this.SettingGroup.ResumeLayout(false);
            this.flowLayoutPanelSettings.ResumeLayout(false);
            this.tableLayoutPanelUpDown.ResumeLayout(false);
            this.tableLayoutPanelAction.ResumeLayout(false);
            this.listContextMenuStrip.ResumeLayout(false);
            this.groupBoxSetting.ResumeLayout(false);
            this.groupBoxSetting.PerformLayout();
            this.flowLayoutPanelSource.ResumeLayout(false);
            this.flowLayoutPanelSource.PerformLayout();
            this.flowLayoutPanelTarget.ResumeLayout(false);
            this.flowLayoutPanelTarget.PerformLayout();
            this.tableLayoutPanelDetail.ResumeLayout(false);
            this.flowLayoutPanelCommands.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
