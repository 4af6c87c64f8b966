namespace Simple_Nested_Outlook_Tasks_CSharp
{
    partial class frmSNOT
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSNOT));
            this.mnuButton = new System.Windows.Forms.MainMenu();
            this.mnuOptionsRefresh = new System.Windows.Forms.MenuItem();
            this.mnuOptions = new System.Windows.Forms.MenuItem();
            this.mnuOptionsOpen = new System.Windows.Forms.MenuItem();
            this.mnuOptionsPriority = new System.Windows.Forms.MenuItem();
            this.mnuOptionsPriorityHigh = new System.Windows.Forms.MenuItem();
            this.mnuOptionsPriorityLow = new System.Windows.Forms.MenuItem();
            this.mnuOptionsPriorityNormal = new System.Windows.Forms.MenuItem();
            this.mnuOptionsComplete = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.mnuOptionsCut = new System.Windows.Forms.MenuItem();
            this.mnuOptionsCopy = new System.Windows.Forms.MenuItem();
            this.mnuOptionsPaste = new System.Windows.Forms.MenuItem();
            this.mnuOptionsPasteHere = new System.Windows.Forms.MenuItem();
            this.mnuOptionsPasteRoot = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.mnuOptionsDelete = new System.Windows.Forms.MenuItem();
            this.mnuOptionsNew = new System.Windows.Forms.MenuItem();
            this.mnuOptionsNewHere = new System.Windows.Forms.MenuItem();
            this.mnuOptionsNewRoot = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.mnuOptionsTree = new System.Windows.Forms.MenuItem();
            this.mnuOptionsViewHigh = new System.Windows.Forms.MenuItem();
            this.mnuOptionsViewNormal = new System.Windows.Forms.MenuItem();
            this.mnuOptionsViewLow = new System.Windows.Forms.MenuItem();
            this.mnuOptionsViewOnlyHigh = new System.Windows.Forms.MenuItem();
            this.mnuOptionsViewAll = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.mnuOptionsShowCompleted = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mnuOptionsTreeExpand = new System.Windows.Forms.MenuItem();
            this.mnuOptionsTreeCollapse = new System.Windows.Forms.MenuItem();
            this.mnuOptionsTreeCollapseOthers = new System.Windows.Forms.MenuItem();
            this.mnuOptionsSettings = new System.Windows.Forms.MenuItem();
            this.mnuOptionsShowImportance = new System.Windows.Forms.MenuItem();
            this.mnuOptionsShowDueDate = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuOptionsPromptDelete = new System.Windows.Forms.MenuItem();
            this.mnuOptionsMore = new System.Windows.Forms.MenuItem();
            this.mnuOptionsSettingsAbout = new System.Windows.Forms.MenuItem();
            this.mnuOptionsExit = new System.Windows.Forms.MenuItem();
            this.mnuTree = new System.Windows.Forms.ContextMenu();
            this.mnuTreeOpen = new System.Windows.Forms.MenuItem();
            this.mnuTreePriority = new System.Windows.Forms.MenuItem();
            this.mnuTreePriorityHigh = new System.Windows.Forms.MenuItem();
            this.mnuTreePriorityLow = new System.Windows.Forms.MenuItem();
            this.mnuTreePriorityNormal = new System.Windows.Forms.MenuItem();
            this.mnuTreeComplete = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mnuTreeCut = new System.Windows.Forms.MenuItem();
            this.mnuTreeCopy = new System.Windows.Forms.MenuItem();
            this.mnuTreePaste = new System.Windows.Forms.MenuItem();
            this.mnuTreePasteRoot = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuTreeDelete = new System.Windows.Forms.MenuItem();
            this.mnuTreeNew = new System.Windows.Forms.MenuItem();
            this.mnuTreeNewRoot = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.mnuTreeCollapse = new System.Windows.Forms.MenuItem();
            this.pnlTree = new System.Windows.Forms.Panel();
            this.treTasks = new System.Windows.Forms.TreeView();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.tabEdit = new System.Windows.Forms.TabControl();
            this.tabTask = new System.Windows.Forms.TabPage();
            this.tabNotes = new System.Windows.Forms.TabPage();
            this.btnNoneStart = new System.Windows.Forms.Button();
            this.btnNoneDue = new System.Windows.Forms.Button();
            this.btnNoneReminder = new System.Windows.Forms.Button();
            this.lblSensitivity = new System.Windows.Forms.Label();
            this.lblCategories = new System.Windows.Forms.Label();
            this.lblReminder = new System.Windows.Forms.Label();
            this.lblDue = new System.Windows.Forms.Label();
            this.lblStarts = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblPriority = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtCategories = new System.Windows.Forms.TextBox();
            this.cmbSensitivity = new System.Windows.Forms.ComboBox();
            this.datReminder = new System.Windows.Forms.DateTimePicker();
            this.cmbReminder = new System.Windows.Forms.ComboBox();
            this.datDue = new System.Windows.Forms.DateTimePicker();
            this.datStarts = new System.Windows.Forms.DateTimePicker();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.cmbPriority = new System.Windows.Forms.ComboBox();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.mnuEditSave = new System.Windows.Forms.MenuItem();
            this.mnuEditCancel = new System.Windows.Forms.MenuItem();
            this.mnuEdit = new System.Windows.Forms.MainMenu();
            this.mnuOptionsShowStartDate = new System.Windows.Forms.MenuItem();
            this.pnlTree.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            this.tabEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuButton
            // 
            this.mnuButton.MenuItems.Add(this.mnuOptionsRefresh);
            this.mnuButton.MenuItems.Add(this.mnuOptions);
            // 
            // mnuOptionsRefresh
            // 
            this.mnuOptionsRefresh.Text = "Refresh";
            this.mnuOptionsRefresh.Click += new System.EventHandler(this.mnuOptionsRefreshTasks);
            // 
            // mnuOptions
            // 
            this.mnuOptions.MenuItems.Add(this.mnuOptionsOpen);
            this.mnuOptions.MenuItems.Add(this.mnuOptionsPriority);
            this.mnuOptions.MenuItems.Add(this.mnuOptionsComplete);
            this.mnuOptions.MenuItems.Add(this.menuItem5);
            this.mnuOptions.MenuItems.Add(this.mnuOptionsCut);
            this.mnuOptions.MenuItems.Add(this.mnuOptionsCopy);
            this.mnuOptions.MenuItems.Add(this.mnuOptionsPaste);
            this.mnuOptions.MenuItems.Add(this.menuItem10);
            this.mnuOptions.MenuItems.Add(this.mnuOptionsDelete);
            this.mnuOptions.MenuItems.Add(this.mnuOptionsNew);
            this.mnuOptions.MenuItems.Add(this.menuItem14);
            this.mnuOptions.MenuItems.Add(this.mnuOptionsTree);
            this.mnuOptions.MenuItems.Add(this.mnuOptionsSettings);
            this.mnuOptions.MenuItems.Add(this.mnuOptionsExit);
            this.mnuOptions.Text = "Menu";
            this.mnuOptions.Popup += new System.EventHandler(this.mnuOptions_Popup);
            // 
            // mnuOptionsOpen
            // 
            this.mnuOptionsOpen.Text = "Open";
            this.mnuOptionsOpen.Click += new System.EventHandler(this.mnuTreeTaskOpen);
            // 
            // mnuOptionsPriority
            // 
            this.mnuOptionsPriority.MenuItems.Add(this.mnuOptionsPriorityHigh);
            this.mnuOptionsPriority.MenuItems.Add(this.mnuOptionsPriorityLow);
            this.mnuOptionsPriority.MenuItems.Add(this.mnuOptionsPriorityNormal);
            this.mnuOptionsPriority.Text = "Priority";
            this.mnuOptionsPriority.Click += new System.EventHandler(this.mnuOptionsPriority_Click);
            // 
            // mnuOptionsPriorityHigh
            // 
            this.mnuOptionsPriorityHigh.Text = "High";
            this.mnuOptionsPriorityHigh.Click += new System.EventHandler(this.mnuOptionsPriorityHigh_Click);
            // 
            // mnuOptionsPriorityLow
            // 
            this.mnuOptionsPriorityLow.Text = "Low";
            this.mnuOptionsPriorityLow.Click += new System.EventHandler(this.mnuOptionsPriorityLow_Click);
            // 
            // mnuOptionsPriorityNormal
            // 
            this.mnuOptionsPriorityNormal.Text = "Normal";
            this.mnuOptionsPriorityNormal.Click += new System.EventHandler(this.mnuOptionsPriorityNormal_Click);
            // 
            // mnuOptionsComplete
            // 
            this.mnuOptionsComplete.Text = "Complete";
            this.mnuOptionsComplete.Click += new System.EventHandler(this.mnuTreeTaskComplete);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "-";
            // 
            // mnuOptionsCut
            // 
            this.mnuOptionsCut.Text = "Cut";
            this.mnuOptionsCut.Click += new System.EventHandler(this.mnuTreeTaskCut);
            // 
            // mnuOptionsCopy
            // 
            this.mnuOptionsCopy.Text = "Copy";
            this.mnuOptionsCopy.Click += new System.EventHandler(this.mnuTreeTaskCopy);
            // 
            // mnuOptionsPaste
            // 
            this.mnuOptionsPaste.MenuItems.Add(this.mnuOptionsPasteHere);
            this.mnuOptionsPaste.MenuItems.Add(this.mnuOptionsPasteRoot);
            this.mnuOptionsPaste.Text = "Paste...";
            // 
            // mnuOptionsPasteHere
            // 
            this.mnuOptionsPasteHere.Text = "Here";
            this.mnuOptionsPasteHere.Click += new System.EventHandler(this.mnuTreeTaskPaste);
            // 
            // mnuOptionsPasteRoot
            // 
            this.mnuOptionsPasteRoot.Text = "Root";
            this.mnuOptionsPasteRoot.Click += new System.EventHandler(this.mnuTreeTaskPasteRoot);
            // 
            // menuItem10
            // 
            this.menuItem10.Text = "-";
            // 
            // mnuOptionsDelete
            // 
            this.mnuOptionsDelete.Text = "Delete";
            this.mnuOptionsDelete.Click += new System.EventHandler(this.mnuTreeTaskDelete);
            // 
            // mnuOptionsNew
            // 
            this.mnuOptionsNew.MenuItems.Add(this.mnuOptionsNewHere);
            this.mnuOptionsNew.MenuItems.Add(this.mnuOptionsNewRoot);
            this.mnuOptionsNew.Text = "New...";
            // 
            // mnuOptionsNewHere
            // 
            this.mnuOptionsNewHere.Text = "Here";
            this.mnuOptionsNewHere.Click += new System.EventHandler(this.mnuTreeTaskNew);
            // 
            // mnuOptionsNewRoot
            // 
            this.mnuOptionsNewRoot.Text = "Root";
            this.mnuOptionsNewRoot.Click += new System.EventHandler(this.mnuTreeTaskNewRoot);
            // 
            // menuItem14
            // 
            this.menuItem14.Text = "-";
            // 
            // mnuOptionsTree
            // 
            this.mnuOptionsTree.MenuItems.Add(this.mnuOptionsViewHigh);
            this.mnuOptionsTree.MenuItems.Add(this.mnuOptionsViewNormal);
            this.mnuOptionsTree.MenuItems.Add(this.mnuOptionsViewLow);
            this.mnuOptionsTree.MenuItems.Add(this.mnuOptionsViewOnlyHigh);
            this.mnuOptionsTree.MenuItems.Add(this.mnuOptionsViewAll);
            this.mnuOptionsTree.MenuItems.Add(this.menuItem6);
            this.mnuOptionsTree.MenuItems.Add(this.mnuOptionsShowCompleted);
            this.mnuOptionsTree.MenuItems.Add(this.menuItem4);
            this.mnuOptionsTree.MenuItems.Add(this.mnuOptionsTreeExpand);
            this.mnuOptionsTree.MenuItems.Add(this.mnuOptionsTreeCollapse);
            this.mnuOptionsTree.MenuItems.Add(this.mnuOptionsTreeCollapseOthers);
            this.mnuOptionsTree.Text = "View";
            // 
            // mnuOptionsViewHigh
            // 
            this.mnuOptionsViewHigh.Checked = true;
            this.mnuOptionsViewHigh.Text = "High";
            this.mnuOptionsViewHigh.Click += new System.EventHandler(this.mnuOptionsViewHigh_Click);
            // 
            // mnuOptionsViewNormal
            // 
            this.mnuOptionsViewNormal.Checked = true;
            this.mnuOptionsViewNormal.Text = "Normal";
            this.mnuOptionsViewNormal.Click += new System.EventHandler(this.mnuOptionsViewNormal_Click);
            // 
            // mnuOptionsViewLow
            // 
            this.mnuOptionsViewLow.Checked = true;
            this.mnuOptionsViewLow.Text = "Low";
            this.mnuOptionsViewLow.Click += new System.EventHandler(this.mnuOptionsViewLow_Click);
            // 
            // mnuOptionsViewOnlyHigh
            // 
            this.mnuOptionsViewOnlyHigh.Text = "[Only High]";
            this.mnuOptionsViewOnlyHigh.Click += new System.EventHandler(this.mnuOptionsViewOnlyHigh_Click);
            // 
            // mnuOptionsViewAll
            // 
            this.mnuOptionsViewAll.Text = "[All]";
            this.mnuOptionsViewAll.Click += new System.EventHandler(this.mnuOptionsViewAll_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Text = "-";
            // 
            // mnuOptionsShowCompleted
            // 
            this.mnuOptionsShowCompleted.Checked = true;
            this.mnuOptionsShowCompleted.Text = "Completed";
            this.mnuOptionsShowCompleted.Click += new System.EventHandler(this.mnuOptionsShowCompleted_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "-";
            // 
            // mnuOptionsTreeExpand
            // 
            this.mnuOptionsTreeExpand.Text = "Expand All";
            this.mnuOptionsTreeExpand.Click += new System.EventHandler(this.mnuOptionsTreeExpand_Click);
            // 
            // mnuOptionsTreeCollapse
            // 
            this.mnuOptionsTreeCollapse.Text = "Collapse All";
            this.mnuOptionsTreeCollapse.Click += new System.EventHandler(this.mnuOptionsTreeCollapse_Click);
            // 
            // mnuOptionsTreeCollapseOthers
            // 
            this.mnuOptionsTreeCollapseOthers.Text = "Collapse Others";
            this.mnuOptionsTreeCollapseOthers.Click += new System.EventHandler(this.mnuOptionsTreeCollapseOthers_Click);
            // 
            // mnuOptionsSettings
            // 
            this.mnuOptionsSettings.MenuItems.Add(this.mnuOptionsShowImportance);
            this.mnuOptionsSettings.MenuItems.Add(this.mnuOptionsShowDueDate);
            this.mnuOptionsSettings.MenuItems.Add(this.mnuOptionsShowStartDate);
            this.mnuOptionsSettings.MenuItems.Add(this.menuItem2);
            this.mnuOptionsSettings.MenuItems.Add(this.mnuOptionsPromptDelete);
            this.mnuOptionsSettings.MenuItems.Add(this.mnuOptionsMore);
            this.mnuOptionsSettings.MenuItems.Add(this.mnuOptionsSettingsAbout);
            this.mnuOptionsSettings.Text = "Settings";
            this.mnuOptionsSettings.Click += new System.EventHandler(this.mnuOptionsSettings_Click);
            // 
            // mnuOptionsShowImportance
            // 
            this.mnuOptionsShowImportance.Text = "Show Priority";
            this.mnuOptionsShowImportance.Click += new System.EventHandler(this.mnuOptionsShowImportance_Click);
            // 
            // mnuOptionsShowDueDate
            // 
            this.mnuOptionsShowDueDate.Text = "Show Due Date";
            this.mnuOptionsShowDueDate.Click += new System.EventHandler(this.mnuOptionsShowDueDate_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // mnuOptionsPromptDelete
            // 
            this.mnuOptionsPromptDelete.Checked = true;
            this.mnuOptionsPromptDelete.Text = "Prompt Delete";
            this.mnuOptionsPromptDelete.Click += new System.EventHandler(this.mnuOptionsPromptDelete_Click);
            // 
            // mnuOptionsMore
            // 
            this.mnuOptionsMore.Text = "More settings...";
            this.mnuOptionsMore.Click += new System.EventHandler(this.mnuOptionsMore_Click);
            // 
            // mnuOptionsSettingsAbout
            // 
            this.mnuOptionsSettingsAbout.Text = "About...";
            this.mnuOptionsSettingsAbout.Click += new System.EventHandler(this.mnuOptionsSettingsAbout_Click);
            // 
            // mnuOptionsExit
            // 
            this.mnuOptionsExit.Text = "Exit";
            this.mnuOptionsExit.Click += new System.EventHandler(this.Quit);
            // 
            // mnuTree
            // 
            this.mnuTree.MenuItems.Add(this.mnuTreeOpen);
            this.mnuTree.MenuItems.Add(this.mnuTreePriority);
            this.mnuTree.MenuItems.Add(this.mnuTreeComplete);
            this.mnuTree.MenuItems.Add(this.menuItem3);
            this.mnuTree.MenuItems.Add(this.mnuTreeCut);
            this.mnuTree.MenuItems.Add(this.mnuTreeCopy);
            this.mnuTree.MenuItems.Add(this.mnuTreePaste);
            this.mnuTree.MenuItems.Add(this.mnuTreePasteRoot);
            this.mnuTree.MenuItems.Add(this.menuItem1);
            this.mnuTree.MenuItems.Add(this.mnuTreeDelete);
            this.mnuTree.MenuItems.Add(this.mnuTreeNew);
            this.mnuTree.MenuItems.Add(this.mnuTreeNewRoot);
            this.mnuTree.MenuItems.Add(this.menuItem7);
            this.mnuTree.MenuItems.Add(this.mnuTreeCollapse);
            this.mnuTree.Popup += new System.EventHandler(this.mnuTree_Popup);
            // 
            // mnuTreeOpen
            // 
            this.mnuTreeOpen.Text = "Open";
            this.mnuTreeOpen.Click += new System.EventHandler(this.mnuTreeTaskOpen);
            // 
            // mnuTreePriority
            // 
            this.mnuTreePriority.MenuItems.Add(this.mnuTreePriorityHigh);
            this.mnuTreePriority.MenuItems.Add(this.mnuTreePriorityLow);
            this.mnuTreePriority.MenuItems.Add(this.mnuTreePriorityNormal);
            this.mnuTreePriority.Text = "Priority";
            this.mnuTreePriority.Click += new System.EventHandler(this.mnuTreePriority_Click);
            // 
            // mnuTreePriorityHigh
            // 
            this.mnuTreePriorityHigh.Text = "High";
            this.mnuTreePriorityHigh.Click += new System.EventHandler(this.mnuTreeSetPriorityHigh);
            // 
            // mnuTreePriorityLow
            // 
            this.mnuTreePriorityLow.Text = "Low";
            this.mnuTreePriorityLow.Click += new System.EventHandler(this.mnuTreeSetPriorityLow);
            // 
            // mnuTreePriorityNormal
            // 
            this.mnuTreePriorityNormal.Text = "Normal";
            this.mnuTreePriorityNormal.Click += new System.EventHandler(this.mnuTreeSetPriorityNormal);
            // 
            // mnuTreeComplete
            // 
            this.mnuTreeComplete.Text = "Complete";
            this.mnuTreeComplete.Click += new System.EventHandler(this.mnuTreeTaskComplete);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // mnuTreeCut
            // 
            this.mnuTreeCut.Text = "Cut";
            this.mnuTreeCut.Click += new System.EventHandler(this.mnuTreeTaskCut);
            // 
            // mnuTreeCopy
            // 
            this.mnuTreeCopy.Text = "Copy";
            this.mnuTreeCopy.Click += new System.EventHandler(this.mnuTreeTaskCopy);
            // 
            // mnuTreePaste
            // 
            this.mnuTreePaste.Enabled = false;
            this.mnuTreePaste.Text = "Paste Here";
            this.mnuTreePaste.Click += new System.EventHandler(this.mnuTreeTaskPaste);
            // 
            // mnuTreePasteRoot
            // 
            this.mnuTreePasteRoot.Enabled = false;
            this.mnuTreePasteRoot.Text = "Paste to Root";
            this.mnuTreePasteRoot.Click += new System.EventHandler(this.mnuTreeTaskPasteRoot);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // mnuTreeDelete
            // 
            this.mnuTreeDelete.Text = "Delete";
            this.mnuTreeDelete.Click += new System.EventHandler(this.mnuTreeTaskDelete);
            // 
            // mnuTreeNew
            // 
            this.mnuTreeNew.Text = "New Here";
            this.mnuTreeNew.Click += new System.EventHandler(this.mnuTreeTaskNew);
            // 
            // mnuTreeNewRoot
            // 
            this.mnuTreeNewRoot.Text = "New to Root";
            this.mnuTreeNewRoot.Click += new System.EventHandler(this.mnuTreeTaskNewRoot);
            // 
            // menuItem7
            // 
            this.menuItem7.Text = "-";
            // 
            // mnuTreeCollapse
            // 
            this.mnuTreeCollapse.Text = "Collapse Others";
            this.mnuTreeCollapse.Click += new System.EventHandler(this.mnuTreeCollapseOthers);
            // 
            // pnlTree
            // 
            this.pnlTree.Controls.Add(this.treTasks);
            this.pnlTree.Location = new System.Drawing.Point(39, 205);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(240, 268);
            // 
            // treTasks
            // 
            this.treTasks.CheckBoxes = true;
            this.treTasks.ContextMenu = this.mnuTree;
            this.treTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treTasks.ForeColor = System.Drawing.SystemColors.ControlText;
            this.treTasks.Location = new System.Drawing.Point(0, 0);
            this.treTasks.Name = "treTasks";
            this.treTasks.Size = new System.Drawing.Size(240, 268);
            this.treTasks.TabIndex = 1;
            this.treTasks.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treTasks_AfterCheck);
            // 
            // pnlEdit
            // 
            this.pnlEdit.AutoScroll = true;
            this.pnlEdit.Controls.Add(this.tabEdit);
            this.pnlEdit.Controls.Add(this.btnNoneStart);
            this.pnlEdit.Controls.Add(this.btnNoneDue);
            this.pnlEdit.Controls.Add(this.btnNoneReminder);
            this.pnlEdit.Controls.Add(this.lblSensitivity);
            this.pnlEdit.Controls.Add(this.lblCategories);
            this.pnlEdit.Controls.Add(this.lblReminder);
            this.pnlEdit.Controls.Add(this.lblDue);
            this.pnlEdit.Controls.Add(this.lblStarts);
            this.pnlEdit.Controls.Add(this.lblStatus);
            this.pnlEdit.Controls.Add(this.lblPriority);
            this.pnlEdit.Controls.Add(this.lblSubject);
            this.pnlEdit.Controls.Add(this.txtCategories);
            this.pnlEdit.Controls.Add(this.cmbSensitivity);
            this.pnlEdit.Controls.Add(this.datReminder);
            this.pnlEdit.Controls.Add(this.cmbReminder);
            this.pnlEdit.Controls.Add(this.datDue);
            this.pnlEdit.Controls.Add(this.datStarts);
            this.pnlEdit.Controls.Add(this.cmbStatus);
            this.pnlEdit.Controls.Add(this.cmbPriority);
            this.pnlEdit.Controls.Add(this.txtSubject);
            this.pnlEdit.Controls.Add(this.txtNotes);
            this.pnlEdit.Location = new System.Drawing.Point(39, 22);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(322, 473);
            // 
            // tabEdit
            // 
            this.tabEdit.Controls.Add(this.tabTask);
            this.tabEdit.Controls.Add(this.tabNotes);
            this.tabEdit.Location = new System.Drawing.Point(0, 0);
            this.tabEdit.Name = "tabEdit";
            this.tabEdit.SelectedIndex = 0;
            this.tabEdit.Size = new System.Drawing.Size(322, 22);
            this.tabEdit.TabIndex = 56;
            this.tabEdit.SelectedIndexChanged += new System.EventHandler(this.tabEdit_SelectedIndexChanged);
            // 
            // tabTask
            // 
            this.tabTask.Location = new System.Drawing.Point(0, 0);
            this.tabTask.Name = "tabTask";
            this.tabTask.Size = new System.Drawing.Size(322, 0);
            this.tabTask.Text = "Task";
            // 
            // tabNotes
            // 
            this.tabNotes.Location = new System.Drawing.Point(0, 0);
            this.tabNotes.Name = "tabNotes";
            this.tabNotes.Size = new System.Drawing.Size(314, 0);
            this.tabNotes.Text = "Notes";
            // 
            // btnNoneStart
            // 
            this.btnNoneStart.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnNoneStart.Location = new System.Drawing.Point(179, 208);
            this.btnNoneStart.Name = "btnNoneStart";
            this.btnNoneStart.Size = new System.Drawing.Size(40, 20);
            this.btnNoneStart.TabIndex = 47;
            this.btnNoneStart.Text = "None";
            this.btnNoneStart.Click += new System.EventHandler(this.btnNoneStart_Click);
            // 
            // btnNoneDue
            // 
            this.btnNoneDue.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnNoneDue.Location = new System.Drawing.Point(179, 182);
            this.btnNoneDue.Name = "btnNoneDue";
            this.btnNoneDue.Size = new System.Drawing.Size(40, 20);
            this.btnNoneDue.TabIndex = 46;
            this.btnNoneDue.Text = "None";
            this.btnNoneDue.Click += new System.EventHandler(this.btnNoneDue_Click);
            // 
            // btnNoneReminder
            // 
            this.btnNoneReminder.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnNoneReminder.Location = new System.Drawing.Point(179, 156);
            this.btnNoneReminder.Name = "btnNoneReminder";
            this.btnNoneReminder.Size = new System.Drawing.Size(40, 20);
            this.btnNoneReminder.TabIndex = 45;
            this.btnNoneReminder.Text = "None";
            this.btnNoneReminder.Click += new System.EventHandler(this.btnNoneReminder_Click);
            // 
            // lblSensitivity
            // 
            this.lblSensitivity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblSensitivity.Location = new System.Drawing.Point(1, 239);
            this.lblSensitivity.Name = "lblSensitivity";
            this.lblSensitivity.Size = new System.Drawing.Size(60, 16);
            this.lblSensitivity.Text = "Sensitivity:";
            this.lblSensitivity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCategories
            // 
            this.lblCategories.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblCategories.Location = new System.Drawing.Point(1, 108);
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Size = new System.Drawing.Size(60, 16);
            this.lblCategories.Text = "Categories:";
            this.lblCategories.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblReminder
            // 
            this.lblReminder.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblReminder.Location = new System.Drawing.Point(1, 134);
            this.lblReminder.Name = "lblReminder";
            this.lblReminder.Size = new System.Drawing.Size(60, 16);
            this.lblReminder.Text = "Reminder:";
            this.lblReminder.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDue
            // 
            this.lblDue.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblDue.Location = new System.Drawing.Point(1, 186);
            this.lblDue.Name = "lblDue";
            this.lblDue.Size = new System.Drawing.Size(60, 16);
            this.lblDue.Text = "Due:";
            this.lblDue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStarts
            // 
            this.lblStarts.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblStarts.Location = new System.Drawing.Point(1, 213);
            this.lblStarts.Name = "lblStarts";
            this.lblStarts.Size = new System.Drawing.Size(60, 16);
            this.lblStarts.Text = "Starts:";
            this.lblStarts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblStatus.Location = new System.Drawing.Point(1, 83);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(60, 16);
            this.lblStatus.Text = "Status:";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPriority
            // 
            this.lblPriority.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPriority.Location = new System.Drawing.Point(1, 55);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(60, 16);
            this.lblPriority.Text = "Priority:";
            this.lblPriority.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubject
            // 
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblSubject.Location = new System.Drawing.Point(1, 27);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(60, 16);
            this.lblSubject.Text = "Subject:";
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCategories
            // 
            this.txtCategories.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtCategories.Location = new System.Drawing.Point(63, 105);
            this.txtCategories.Name = "txtCategories";
            this.txtCategories.Size = new System.Drawing.Size(157, 19);
            this.txtCategories.TabIndex = 39;
            this.txtCategories.GotFocus += new System.EventHandler(this.txtCategories_GotFocus);
            this.txtCategories.LostFocus += new System.EventHandler(this.txtCategories_LostFocus);
            // 
            // cmbSensitivity
            // 
            this.cmbSensitivity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbSensitivity.Items.Add("Normal");
            this.cmbSensitivity.Items.Add("Personal");
            this.cmbSensitivity.Items.Add("Private");
            this.cmbSensitivity.Items.Add("Confidential");
            this.cmbSensitivity.Location = new System.Drawing.Point(63, 235);
            this.cmbSensitivity.Name = "cmbSensitivity";
            this.cmbSensitivity.Size = new System.Drawing.Size(157, 20);
            this.cmbSensitivity.TabIndex = 44;
            // 
            // datReminder
            // 
            this.datReminder.CustomFormat = "dd/MM/yyyy HH:mm ";
            this.datReminder.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.datReminder.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datReminder.Location = new System.Drawing.Point(63, 156);
            this.datReminder.MinDate = new System.DateTime(2006, 1, 1, 0, 0, 0, 0);
            this.datReminder.Name = "datReminder";
            this.datReminder.Size = new System.Drawing.Size(110, 20);
            this.datReminder.TabIndex = 41;
            this.datReminder.GotFocus += new System.EventHandler(this.datReminder_GotFocus);
            this.datReminder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.datReminder_KeyDown);
            // 
            // cmbReminder
            // 
            this.cmbReminder.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbReminder.Items.Add("None");
            this.cmbReminder.Items.Add("Remind me");
            this.cmbReminder.Location = new System.Drawing.Point(63, 130);
            this.cmbReminder.Name = "cmbReminder";
            this.cmbReminder.Size = new System.Drawing.Size(157, 20);
            this.cmbReminder.TabIndex = 40;
            // 
            // datDue
            // 
            this.datDue.CustomFormat = "dd/MM/yyyy";
            this.datDue.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.datDue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datDue.Location = new System.Drawing.Point(63, 182);
            this.datDue.MinDate = new System.DateTime(2006, 1, 1, 0, 0, 0, 0);
            this.datDue.Name = "datDue";
            this.datDue.Size = new System.Drawing.Size(110, 20);
            this.datDue.TabIndex = 42;
            this.datDue.GotFocus += new System.EventHandler(this.datDue_GotFocus);
            // 
            // datStarts
            // 
            this.datStarts.CustomFormat = "dd/MM/yyyy";
            this.datStarts.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.datStarts.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datStarts.Location = new System.Drawing.Point(63, 209);
            this.datStarts.MinDate = new System.DateTime(2006, 1, 1, 0, 0, 0, 0);
            this.datStarts.Name = "datStarts";
            this.datStarts.Size = new System.Drawing.Size(110, 20);
            this.datStarts.TabIndex = 43;
            this.datStarts.GotFocus += new System.EventHandler(this.datStarts_GotFocus);
            // 
            // cmbStatus
            // 
            this.cmbStatus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbStatus.Items.Add("Completed");
            this.cmbStatus.Items.Add("Not Completed");
            this.cmbStatus.Location = new System.Drawing.Point(63, 79);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(157, 20);
            this.cmbStatus.TabIndex = 38;
            // 
            // cmbPriority
            // 
            this.cmbPriority.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbPriority.Items.Add("Normal");
            this.cmbPriority.Items.Add("High");
            this.cmbPriority.Items.Add("Low");
            this.cmbPriority.Location = new System.Drawing.Point(63, 51);
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new System.Drawing.Size(157, 20);
            this.cmbPriority.TabIndex = 37;
            // 
            // txtSubject
            // 
            this.txtSubject.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtSubject.Location = new System.Drawing.Point(63, 24);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(157, 19);
            this.txtSubject.TabIndex = 36;
            this.txtSubject.GotFocus += new System.EventHandler(this.txtSubject_GotFocus);
            this.txtSubject.LostFocus += new System.EventHandler(this.txtSubject_LostFocus);
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtNotes.Location = new System.Drawing.Point(0, 0);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(322, 473);
            this.txtNotes.TabIndex = 57;
            this.txtNotes.Text = "Loading...";
            this.txtNotes.Visible = false;
            // 
            // mnuEditSave
            // 
            this.mnuEditSave.Text = "Save";
            this.mnuEditSave.Click += new System.EventHandler(this.mnuEditSave_Click);
            // 
            // mnuEditCancel
            // 
            this.mnuEditCancel.Text = "Cancel";
            this.mnuEditCancel.Click += new System.EventHandler(this.mnuEditCancel_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.MenuItems.Add(this.mnuEditSave);
            this.mnuEdit.MenuItems.Add(this.mnuEditCancel);
            // 
            // mnuOptionsShowStartDate
            // 
            this.mnuOptionsShowStartDate.Text = "Show Start Date";
            this.mnuOptionsShowStartDate.Click += new System.EventHandler(this.mnuOptionsShowStartDate_Click);
            // 
            // frmSNOT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.pnlTree);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mnuButton;
            this.Name = "frmSNOT";
            this.Text = "Nested Tasks";
            this.Load += new System.EventHandler(this.frmSNOT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSNOT_KeyDown);
            this.pnlTree.ResumeLayout(false);
            this.pnlEdit.ResumeLayout(false);
            this.tabEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.MainMenu mnuButton;
        private System.Windows.Forms.MenuItem mnuOptions;
        private System.Windows.Forms.MenuItem mnuOptionsSettings;
        private System.Windows.Forms.MenuItem mnuOptionsShowImportance;
        private System.Windows.Forms.ContextMenu mnuTree;
        private System.Windows.Forms.MenuItem mnuTreeCopy;
        private System.Windows.Forms.MenuItem mnuTreePaste;
        private System.Windows.Forms.MenuItem mnuTreeOpen;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem mnuTreeCut;
        private System.Windows.Forms.MenuItem mnuOptionsExit;
        private System.Windows.Forms.MenuItem mnuOptionsRefresh;
        private System.Windows.Forms.MenuItem mnuTreePasteRoot;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem mnuTreeDelete;
        private System.Windows.Forms.MenuItem mnuTreeNew;
        private System.Windows.Forms.MenuItem mnuTreeNewRoot;
        private System.Windows.Forms.MenuItem mnuOptionsOpen;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem mnuOptionsCut;
        private System.Windows.Forms.MenuItem mnuOptionsCopy;
        private System.Windows.Forms.MenuItem mnuOptionsPaste;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem mnuOptionsDelete;
        private System.Windows.Forms.MenuItem mnuOptionsNew;
        private System.Windows.Forms.MenuItem menuItem14;
        private System.Windows.Forms.MenuItem mnuOptionsShowDueDate;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem mnuOptionsPromptDelete;
        private System.Windows.Forms.MenuItem mnuOptionsComplete;
        private System.Windows.Forms.MenuItem mnuOptionsPasteHere;
        private System.Windows.Forms.MenuItem mnuOptionsPasteRoot;
        private System.Windows.Forms.MenuItem mnuOptionsNewHere;
        private System.Windows.Forms.MenuItem mnuOptionsNewRoot;
        private System.Windows.Forms.MenuItem mnuTreeComplete;
        private System.Windows.Forms.Panel pnlTree;
        private System.Windows.Forms.TreeView treTasks;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        private System.Windows.Forms.MenuItem mnuOptionsTree;
        private System.Windows.Forms.MenuItem mnuOptionsTreeCollapse;
        private System.Windows.Forms.MenuItem mnuOptionsTreeExpand;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.Label lblSensitivity;
        private System.Windows.Forms.Label lblCategories;
        private System.Windows.Forms.Label lblReminder;
        private System.Windows.Forms.Label lblDue;
        private System.Windows.Forms.Label lblStarts;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtCategories;
        private System.Windows.Forms.ComboBox cmbSensitivity;
        private System.Windows.Forms.DateTimePicker datReminder;
        private System.Windows.Forms.ComboBox cmbReminder;
        private System.Windows.Forms.DateTimePicker datDue;
        private System.Windows.Forms.DateTimePicker datStarts;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.ComboBox cmbPriority;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Button btnNoneStart;
        private System.Windows.Forms.Button btnNoneDue;
        private System.Windows.Forms.Button btnNoneReminder;
        private System.Windows.Forms.MenuItem mnuOptionsShowCompleted;
        private System.Windows.Forms.MenuItem mnuOptionsMore;
        private System.Windows.Forms.TabControl tabEdit;
        private System.Windows.Forms.TabPage tabTask;
        private System.Windows.Forms.TabPage tabNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.MenuItem mnuOptionsPriority;
        private System.Windows.Forms.MenuItem mnuOptionsPriorityHigh;
        private System.Windows.Forms.MenuItem mnuOptionsPriorityLow;
        private System.Windows.Forms.MenuItem mnuOptionsPriorityNormal;
        private System.Windows.Forms.MenuItem mnuTreePriority;
        private System.Windows.Forms.MenuItem mnuTreePriorityHigh;
        private System.Windows.Forms.MenuItem mnuTreePriorityLow;
        private System.Windows.Forms.MenuItem mnuTreePriorityNormal;
        private System.Windows.Forms.MenuItem mnuEditSave;
        private System.Windows.Forms.MenuItem mnuEditCancel;
        private System.Windows.Forms.MainMenu mnuEdit;
        private System.Windows.Forms.MenuItem mnuOptionsSettingsAbout;
        private System.Windows.Forms.MenuItem mnuOptionsViewHigh;
        private System.Windows.Forms.MenuItem mnuOptionsViewNormal;
        private System.Windows.Forms.MenuItem mnuOptionsViewLow;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem mnuOptionsViewOnlyHigh;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem mnuOptionsViewAll;
        private System.Windows.Forms.MenuItem mnuOptionsTreeCollapseOthers;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem mnuTreeCollapse;
        private System.Windows.Forms.MenuItem mnuOptionsShowStartDate;
    }
}
