/*
 * Shows Pocket Outlook tasks as a nested tree on a Windows Mobile form, where a task's parent is
 * named by a "TASK" plus parent id entry in its Categories, and lets the user open, edit,
 * complete, reprioritise, cut, copy, paste, create and delete tasks. On load, LoadSettings fills
 * the string settings from the registry, OutlookConnect opens the session and TreePopulate builds
 * the nodes, with TreeNodeFormat choosing each node's text and colour. Task operations narrow
 * colTasks with Restrict on one Oid, copy the task into the shared tsk* fields, and then call
 * OutlookGetTasks so colTasks is whole again for the next lookup. Editing swaps the tree panel and
 * main menu for the edit panel and its Save/Cancel menu. booAddingNewTask keeps AfterCheck from
 * writing back while code changes check boxes, and booMarkingCompletion keeps TreeNodeFormat from
 * setting a check box while AfterCheck is running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.Win32;

namespace Simple_Nested_Outlook_Tasks_CSharp
{
    public partial class frmSNOT : Form
    {
        /// <summary>
        /// Shown in the About box title after "Nested Tasks v".
        /// </summary>
        private string versionNumber = "0.6.1";

        //Define Colours
        public Color clrBlack = Color.FromArgb(0, 0, 0);
        /// <summary>
        /// Together with clrBlack these form the palette TreeNodeFormat picks from. A colour
        /// setting string such as "Dark Grey" selects the matching field, and any string not listed
        /// there leaves the colour chosen so far.
        /// </summary>
        public Color clrGrey = Color.FromArgb(204, 204, 204);
        public Color clrRed = Color.FromArgb(204, 0, 0);
        public Color clrYellow = Color.FromArgb(255, 255, 0);
        public Color clrGreen = Color.FromArgb(0, 255, 0);
        public Color clrBlue = Color.FromArgb(51, 102, 255);
        public Color clrPurple = Color.FromArgb(102, 0, 102);
        public Color clrDarkRed = Color.FromArgb(153, 0, 0);
        public Color clrDarkGreen = Color.FromArgb(0, 102, 0);
        public Color clrDarkBlue = Color.FromArgb(51, 51, 102);
        public Color clrDarkGrey = Color.FromArgb(112, 128, 144);

        //Define variables - Outlook
        public OutlookSession sesOutlook;
        /// <summary>
        /// The collection the tree and all lookups read. OutlookGetTasks resets it to every task or
        /// to incomplete tasks only, and the Task* methods narrow it to one Oid in place, so it
        /// must be reset after each narrowing.
        /// </summary>
        public TaskCollection colTasks;
        /// <summary>
        /// Always the unfiltered task collection. New tasks are created through it with AddNew, so
        /// they are added whatever filter colTasks holds.
        /// </summary>
        public TaskCollection colTasksAdd;
        /// <summary>
        /// The tsk* fields hold a snapshot of the last task read, written or created. Callers read
        /// them right after TaskRead, TaskSetImportance, TaskSetCompletion, TaskAdd or
        /// mnuTreeTaskNew to format a node or fill the editor.
        /// </summary>
        public string tskSubject;
        public string tskBody;
        public string tskCategories;
        public bool tskComplete;
        public bool tskReminder;
        /// <summary>
        /// True when the snapshot's due date is before the current time, so a placeholder due date
        /// in year 4501 does not count as overdue.
        /// </summary>
        public bool tskOverdue;
        public Importance tskImportance;
        public Sensitivity tskSensitivity;
        public DateTime tskDueDate;
        public DateTime tskStartDate;
        public DateTime tskReminderDate;
        /// <summary>
        /// The task last created by TaskAdd; the Copy branch of paste builds the new node from it.
        /// </summary>
        public Task tskLast;

        //Tasks variables

        public string filterPriority;
        /// <summary>
        /// Set by Cut or Copy and cleared after a paste. The two popup handlers copy it into the
        /// Enabled state of the paste menu items.
        /// </summary>
        private bool clipPasteEnabled;
        /// <summary>
        /// The node most recently added by TreeNodeAdd. TreeGetChildTasks reads it to recurse into
        /// the node just added, and paste uses it for the node it detaches.
        /// </summary>
        public TreeNode nodLast;
        /// <summary>
        /// Either "Cut" or "Copy" while something is on the clipboard, and empty after a paste.
        /// </summary>
        private string clipMode;
        /// <summary>
        /// OwnTag of the node that was cut or copied.
        /// </summary>
        private string clipItemID;
        /// <summary>
        /// While true, treTasks_AfterCheck ignores check changes and mnuTreeTaskOpen skips
        /// TaskRead, using the tsk* snapshot the caller has just set.
        /// </summary>
        public bool booAddingNewTask;
        /// <summary>
        /// Set by TreeGetParentID when the paste target lies inside the cut subtree.
        /// </summary>
        private bool clipPasteFailed;
        /// <summary>
        /// Set by mnuTreeTaskPasteRoot so the shared paste handler adds the task at the top level;
        /// the handler resets it after a paste.
        /// </summary>
        private bool clipPasteRoot;
        /// <summary>
        /// While true, TreeNodeFormat leaves the node's check box alone, so the check change that
        /// AfterCheck is handling is not set a second time.
        /// </summary>
        public bool booMarkingCompletion;

        //Populate tree variables
        public TreeNode[] arrNodes;
        /// <summary>
        /// Working arrays for TreePopulate. Each call sizes them to colTasks.Count, and each slot
        /// matches the task's position in colTasks.
        /// </summary>
        public string[] strParentTag;
        public string[] strOwnTag;
        public bool[] booParentFound;
        public bool[] booOverdue;
        /// <summary>
        /// Loop indices shared by TreePopulate's passes.
        /// </summary>
        public int intItemCounter;
        public int intChildrenCounter;
        public int intParentCounter;
        public int intDrillDownCounter;
        /// <summary>
        /// Scratch values for parsing the parent id out of a task's Categories.
        /// </summary>
        public string strTag;
        public int intTagStart;
        public int intTagEnd;
        public string[] strImportance;
        /// <summary>
        /// Colour built up by TreeNodeFormat before it is applied to the node.
        /// </summary>
        public Color clrChosen;

        //Define variables - Task
        private bool newRoot;
        /// <summary>
        /// Scratch values for paste: the task's categories, the rewritten categories and the bounds
        /// of the parent entry being removed. newRoot, just above, is set by mnuTreeTaskNewRoot so
        /// that mnuTreeTaskNew adds at the top level.
        /// </summary>
        private string strTemp1;
        private string strNewCategories;
        private int posStartParentID;
        private int posEndParentID;

        // Shadow variables
        public string tmpString;
        public bool tmpBoolean;
        /// <summary>
        /// Settings as read from the registry. The Show_, Prompt_, Use_ and Start_ values are
        /// compared with "True", positions with "Before subject" or "After subject", and colours
        /// with the palette names in TreeNodeFormat.
        /// </summary>
        public string setColour_High;
        public string setColour_Normal;
        public string setColour_Low;
        public string setColour_Overdue;
        public string setColour_Completed;
        public string setShow_Completed;
        public string setShow_Priority;
        public string setShow_DueDate;
        public string setShow_StartDate;
        public string setPosition_Priority;
        public string setPosition_DueDate;
        public string setPosition_StartDate;
        public string setPrefix_DueDate;
        public string setPrefix_StartDate;
        public string setPrompt_Delete;
        public string setStart_Collapsed;
        public string setUse_SIP;

        /// <summary>
        /// Builds the controls only. Settings and Outlook data are loaded later in frmSNOT_Load.
        /// </summary>
        public frmSNOT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Native process start from coredll. LaunchApp calls it with a zeroed 128-byte startup
        /// block and a ProcessInfo that receives the process and thread handles.
        /// </summary>
        [DllImport("CoreDll.DLL", SetLastError = true)]
        private extern static int CreateProcess(string imageName, string cmdLine,
        IntPtr lpProcessAttributes, IntPtr lpThreadAttributes,
        int boolInheritHandles, int dwCreationFlags,
        IntPtr lpEnvironment, IntPtr lpszCurrentDir,
        byte[] si, ProcessInfo pi);

        /// <summary>
        /// Closes the two handles LaunchApp receives.
        /// </summary>
        [DllImport("coredll")]
        private static extern Boolean CloseHandle(IntPtr hObject);

        /// <summary>
        /// LaunchApp passes uint.MaxValue, which waits with no timeout until the launched process
        /// ends.
        /// </summary>
        [DllImport("coredll")]
        private static extern UInt32 WaitForSingleObject(IntPtr hHandle, UInt32 dwMilliseconds);

        [DllImport("coredll.dll", SetLastError = true)]
        private extern static int GetExitCodeProcess(IntPtr hProcess, ref int lpExitCode);

        /// <summary>
        /// Registry helper. LoadSettings points it at the current user's settings key, and the
        /// toggle handlers Write through that same key.
        /// </summary>
        private Utility.ModifyRegistry.ModifyRegistry myRegistry = new Utility.ModifyRegistry.ModifyRegistry();

        /// <summary>
        /// Sets each setting to its default, then overwrites it with any registry value found, and
        /// syncs the check marks of the menu items that mirror a setting. It runs at load, on
        /// Refresh and after the settings program closes.
        /// </summary>
        private void LoadSettings()
        {
            // Must be set before the first Read; the toggle handlers later write through the same
            // key.
            myRegistry.BaseRegistryKey = Registry.CurrentUser;
            myRegistry.SubKey = "SOFTWARE\\Nested Tasks\\Settings";

            //Set default colours

            setColour_High = "Red";
            setColour_Normal = "Black";
            setColour_Low = "Blue";
            setColour_Overdue = "Red";
            setColour_Completed = "Dark Grey";

            //Set default Show Completed

            setShow_Completed = "True";
            // Show_StartDate gets no default here. When the registry lacks it, the setting stays
            // null on the first load, or keeps its earlier value on a reload, and the start date
            // is not shown.
            setShow_Priority = "False";
            setShow_DueDate = "False";

            //Set default Positions

            setPosition_StartDate = "Before subject";
            setPosition_DueDate = "Before subject";
            setPosition_Priority = "Before subject";

            //Set default Prefixes

            setPrefix_DueDate = "d:";
            setPrefix_StartDate = "s:";

            //Set Prompt Delete

            setPrompt_Delete = "True";

            //Set Use SIP

            setUse_SIP = "True";

            //Set Start Collapsed

            setStart_Collapsed = "False";

            //Get settings from registry

            tmpString = myRegistry.Read("Colour_High");
            // A null result keeps the default. Any other string replaces it, even one that is not
            // a known colour name.
            if (tmpString != null)
            {
                setColour_High = tmpString;
            }

            tmpString = myRegistry.Read("Colour_Normal");
            if (tmpString != null)
            {
                setColour_Normal = tmpString;
            }

            tmpString = myRegistry.Read("Colour_Low");
            if (tmpString != null)
            {
                setColour_Low = tmpString;
            }

            tmpString = myRegistry.Read("Colour_Overdue");
            if (tmpString != null)
            {
                setColour_Overdue = tmpString;
            }

            tmpString = myRegistry.Read("Colour_Completed");
            if (tmpString != null)
            {
                setColour_Completed = tmpString;
            }

            tmpString = myRegistry.Read("Position_Priority");
            if (tmpString != null)
            {
                setPosition_Priority = tmpString;
            }

            tmpString = myRegistry.Read("Position_DueDate");
            if (tmpString != null)
            {
                setPosition_DueDate = tmpString;
            }

            tmpString = myRegistry.Read("Position_StartDate");
            if (tmpString != null)
            {
                setPosition_StartDate = tmpString;
            }

            //Prompt Delete

            tmpString = myRegistry.Read("Prompt_Delete");
            if (tmpString != null)
            {
                setPrompt_Delete = tmpString;
            }
            // mnuTreeTaskDelete consults the menu check, not the string.
            if (setPrompt_Delete == "True")
            {
                mnuOptionsPromptDelete.Checked = true;
            }
            else
            {
                mnuOptionsPromptDelete.Checked = false;
            }




            tmpString = myRegistry.Read("Show_Completed");
            if (tmpString != null)
            {
                setShow_Completed = tmpString;
            }
            // OutlookGetTasks reads mnuOptionsShowCompleted.Checked to decide whether completed
            // tasks are fetched.
            if (setShow_Completed == "True")
            {
                mnuOptionsShowCompleted.Checked = true;
            }
            else
            {
                mnuOptionsShowCompleted.Checked = false;
            }

            tmpString = myRegistry.Read("Show_Priority");
            if (tmpString != null)
            {
                setShow_Priority = tmpString;
            }
            // TreeNodeFormat reads the menu check for priority and due date, but the
            // setShow_StartDate string for the start date.
            if (setShow_Priority == "True")
            {
                mnuOptionsShowImportance.Checked = true;
            }
            else
            {
                mnuOptionsShowImportance.Checked = false;
            }

            tmpString = myRegistry.Read("Show_DueDate");
            if (tmpString != null)
            {
                setShow_DueDate = tmpString;
            }
            if (setShow_DueDate == "True")
            {
                mnuOptionsShowDueDate.Checked = true;
            }
            else
            {
                mnuOptionsShowDueDate.Checked = false;
            }

            tmpString = myRegistry.Read("Show_StartDate");
            if (tmpString != null)
            {
                setShow_StartDate = tmpString;
            }
            if (setShow_StartDate == "True")
            {
                mnuOptionsShowStartDate.Checked = true;
            }
            else
            {
                mnuOptionsShowStartDate.Checked = false;
            }

            tmpString = myRegistry.Read("Prefix_DueDate");
            if (tmpString != null)
            {
                setPrefix_DueDate = tmpString;
            }

            tmpString = myRegistry.Read("Prefix_StartDate");
            if (tmpString != null)
            {
                setPrefix_StartDate = tmpString;
            }

            // Only the string "True" lets the subject and categories boxes raise the input panel.
            tmpString = myRegistry.Read("Use_SIP");
            if (tmpString != null)
            {
                setUse_SIP = tmpString;
            }

            // TreePopulate reads this to choose between ExpandAll and CollapseAll.
            tmpString = myRegistry.Read("Start_Collapsed");
            if (tmpString != null)
            {
                setStart_Collapsed = tmpString;
            }



        }

        /// <summary>
        /// Starts a program, blocks the calling UI thread until it exits, then closes both handles
        /// it received.
        /// </summary>
        private void LaunchApp(string strPath, string strParms)
        {
            ProcessInfo pi = new ProcessInfo();
            // Zero-filled startup information, passed as it is.
            byte[] si = new byte[128];

            CreateProcess(strPath, strParms, IntPtr.Zero, IntPtr.Zero, 0, 0,
                IntPtr.Zero, IntPtr.Zero, si, pi);
            // Without this wait, the LoadSettings call in mnuOptionsMore_Click would run before
            // the settings program had saved anything.
            WaitForSingleObject(pi.hProcess, uint.MaxValue);
            int lpExitCode = 0;
            GetExitCodeProcess(pi.hProcess, ref lpExitCode);
            CloseHandle(pi.hProcess);
            CloseHandle(pi.hThread);
        }

        /// <summary>
        /// Opens the Pocket Outlook session that every other Outlook call here goes through, then
        /// loads the task collections.
        /// </summary>
        private void OutlookConnect()
        {
            
            sesOutlook = new OutlookSession();

            OutlookGetTasks();
            
        }

        /// <summary>
        /// Rebuilds both collections from the session. colTasks holds every task or, when Completed
        /// is unchecked in the View menu, only tasks whose Complete field is not true; the bool
        /// concatenates as "True", giving "[Complete] &lt;&gt; True".
        /// </summary>
        private void OutlookGetTasks()
        {
            colTasksAdd = sesOutlook.Tasks.Items;
            if (mnuOptionsShowCompleted.Checked)
            {
                colTasks = sesOutlook.Tasks.Items;
                
            }
            else
            {
                colTasks = sesOutlook.Tasks.Items.Restrict("[Complete] <> " + true);
                
            }
        }

        /// <summary>
        /// Disposes the collection and the session, ignoring any exception so that exit can go on.
        /// </summary>
        private void OutlookDisconnect()
        {
            
            try
            {
                colTasks.Dispose();
                
            }
            catch
            {
            }

            try
            {
                sesOutlook.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads one task into the tsk* snapshot. Restrict on the Oid narrows colTasks to the
        /// matching task, the loop copies its fields, and OutlookGetTasks then restores the full
        /// collection. Without that last call, later lookups would search only this one task.
        /// </summary>
        private void TaskRead(string ItemID)
        {
            colTasks = colTasks.Restrict("[Oid] = " + ItemID);
            foreach (Task tskNext in colTasks)
            {
                tskBody = tskNext.Body.ToString();
                tskCategories = tskNext.Categories;
                tskComplete = tskNext.Complete;
                tskDueDate = tskNext.DueDate;
                tskImportance = tskNext.Importance;
                // The comparison includes the time, so a task due earlier today already counts as
                // overdue.
                if (tskNext.DueDate < DateTime.Now)
                {
                    tskOverdue = true;
                }
                else
                {
                    tskOverdue = false;
                }
                tskReminder = tskNext.ReminderSet;
                tskReminderDate = tskNext.ReminderTime;
                tskSensitivity = tskNext.Sensitivity;
                tskStartDate = tskNext.StartDate;
                tskSubject = tskNext.Subject;
            }

            OutlookGetTasks();
        }

        /// <summary>
        /// Writes a new importance to one task and saves it with Update. It then takes the same
        /// snapshot as TaskRead, so the caller can reformat the node with the new values.
        /// </summary>
        private void TaskSetImportance(string ItemID, Importance newImportance)
        {
            colTasks = colTasks.Restrict("[Oid] = " + ItemID);
            foreach (Task tskNext in colTasks)
            {
                tskNext.Importance = newImportance;
                tskNext.Update();
                tskBody = tskNext.Body.ToString();
                tskCategories = tskNext.Categories;
                tskComplete = tskNext.Complete;
                tskDueDate = tskNext.DueDate;
                tskImportance = tskNext.Importance;
                if (tskNext.DueDate < DateTime.Now)
                {
                    tskOverdue = true;
                }
                else
                {
                    tskOverdue = false;
                }
                tskReminder = tskNext.ReminderSet;
                tskReminderDate = tskNext.ReminderTime;
                tskSensitivity = tskNext.Sensitivity;
                tskStartDate = tskNext.StartDate;
                tskSubject = tskNext.Subject;
            }

            OutlookGetTasks();
        }

        /// <summary>
        /// Saves the completed flag on one task and refreshes the snapshot; tskComplete is taken
        /// from the argument rather than reread.
        /// </summary>
        private void TaskSetCompletion(string ItemID, bool Completed)
        {
            colTasks = colTasks.Restrict("[Oid] = " + ItemID);
            foreach (Task tskNext in colTasks)
            {
                tskNext.Complete = Completed;
                tskNext.Update();
                tskBody = tskNext.Body.ToString();
                tskCategories = tskNext.Categories;
                tskComplete = Completed;
                tskDueDate = tskNext.DueDate;
                tskImportance = tskNext.Importance;
                if (tskNext.DueDate < DateTime.Now)
                {
                    tskOverdue = true;
                }
                else
                {
                    tskOverdue = false;
                }
                tskReminder = tskNext.ReminderSet;
                tskReminderDate = tskNext.ReminderTime;
                tskSensitivity = tskNext.Sensitivity;
                tskStartDate = tskNext.StartDate;
                tskSubject = tskNext.Subject;
            }

            OutlookGetTasks();
        }

        /// <summary>
        /// Creates and saves a new task through colTasksAdd from string-coded importance and
        /// sensitivity. Any importance other than "High" or "Low" becomes Normal, and a sensitivity
        /// string that matches none of the four names leaves the new task's default. The saved task
        /// is kept in tskLast for the paste code.
        /// </summary>
        private void TaskAdd(string Body, string Categories, bool Complete, DateTime DueDate, string Import, bool ReminderSet, DateTime ReminderTime, string Sensitive, DateTime StartDate, string Subject)
        {
            Task cpToDo = colTasksAdd.AddNew();
            if (Import == "High")
            {
                cpToDo.Importance = Importance.High;
            }
            else if (Import == "Low")
            {
                cpToDo.Importance = Importance.Low;
            }
            else
            {
                cpToDo.Importance = Importance.Normal;
            }
            if (Sensitive == "Normal")
            {
                cpToDo.Sensitivity = Sensitivity.Normal;
            }
            else if (Sensitive == "Private")
            {
                cpToDo.Sensitivity = Sensitivity.Private;
            }
            else if (Sensitive == "Personal")
            {
                cpToDo.Sensitivity = Sensitivity.Personal;
            }
            else if (Sensitive == "Confidential")
            {
                cpToDo.Sensitivity = Sensitivity.Confidential;
            }

            cpToDo.Body = Body;
            cpToDo.Categories = Categories;
            cpToDo.Complete = Complete;
            cpToDo.DueDate = DueDate;
            cpToDo.ReminderSet = ReminderSet;
            cpToDo.ReminderTime = ReminderTime;
            cpToDo.StartDate = StartDate;
            cpToDo.Subject = Subject;
            cpToDo.Update();

            // Only the fields passed in are copied into the snapshot.
            tskBody = Body;
            tskCategories = Categories;
            tskComplete = Complete;
            tskDueDate = DueDate;
            tskReminder = ReminderSet;
            tskReminderDate = ReminderTime;
            tskStartDate = StartDate;
            tskSubject = Subject;

            tskLast = cpToDo;

        }

        /// <summary>
        /// Builds one node for a task, stores its id and priority in a TagObject, and attaches it
        /// under nodParent, or at the top level when nodParent is null. The node becomes nodLast
        /// and the selected node, which TreeGetChildTasks and the editor rely on.
        /// </summary>
        private void TreeNodeAdd(string Subject, string Tag, bool Complete, Importance Priority, DateTime DueDate, DateTime StartDate, TreeNode nodParent)
        {
            bool Overdue = false;
            TreeNode nodNewTreeNode = new TreeNode(Subject);
            nodNewTreeNode.Text = Subject;
            TagObject TagInfo = new TagObject();
            // ParentTag is left unset, because the caller places these nodes directly rather than
            // by tag matching.
            TagInfo.OwnTag = Tag;
            TagInfo.Priority = Priority.ToString();
            nodNewTreeNode.Tag = TagInfo;
            nodNewTreeNode.Checked = Complete;
            // Overdue is worked out from the due date alone; TreeNodeFormat handles completion
            // through colour precedence.
            if (DueDate < DateTime.Now)
            {
                Overdue = true;
            }
            
            if (nodParent == null)
            {
                treTasks.Nodes.Add(nodNewTreeNode);
            }
            else
            {
                nodParent.Nodes.Add(nodNewTreeNode);
                nodParent.Expand(); //Needed to stop it switching filtered nodes on to the Parent
            }
            nodLast = nodNewTreeNode;
            treTasks.SelectedNode = nodLast;
            TreeNodeFormat(nodNewTreeNode, Subject, Priority, DueDate, StartDate, Complete, Overdue);
        }

        /// <summary>
        /// Rebuilds the whole tree from colTasks in three passes. The first makes one node per task
        /// with its parent id parsed from Categories, the second links each node under the node
        /// whose OwnTag equals its ParentTag, and the third prunes nodes outside the View priority
        /// filter. Each call reloads the collections first, so the tree shows the current Outlook
        /// state.
        /// </summary>
        private void TreePopulate()
        {
           
            OutlookGetTasks();
            treTasks.Nodes.Clear();
            // Arrays are sized from colTasks.Count, and the foreach over colTasks fills one slot
            // per task.
            arrNodes = new TreeNode[colTasks.Count];
            strOwnTag = new string[colTasks.Count];
            strParentTag = new string[colTasks.Count];
            booParentFound = new bool[colTasks.Count];
            booOverdue = new bool[colTasks.Count];
            strImportance = new string[colTasks.Count];

            intItemCounter = 0;
            intParentCounter = 0;
            // filterPriority joins the checked View priorities. With all three checked it is
            // "HighNormalLow" and pruning is skipped; with only High checked it is "High".
            filterPriority = "";
            if (mnuOptionsViewHigh.Checked)
            {
                filterPriority = "High";
            }
            if (mnuOptionsViewNormal.Checked)
            {
                filterPriority += "Normal";
            }
            if (mnuOptionsViewLow.Checked)
            {
                filterPriority += "Low";
            }
            

            foreach (Task tskNext in colTasks)
            {

                arrNodes[intItemCounter] = new TreeNode(tskNext.Subject);
                // Tasks without a "TASK" entry keep "None" as their parent and end up at the top
                // level.
                strParentTag[intItemCounter] = "None";
                strTag = tskNext.Categories;
                // Parent parsing example: for Categories "Work,TASK123,Home", the text after the
                // first "TASK" up to the next comma gives "123". With no comma after it, the rest
                // of the string is taken.
                intTagStart = strTag.IndexOf("TASK");
                if (intTagStart != -1)
                {
                    intTagStart = intTagStart + 4;
                    intTagEnd = strTag.IndexOf(",", intTagStart);
                    if (intTagEnd == -1)
                    {
                        intTagEnd = strTag.Length;
                    }

                    strParentTag[intItemCounter] = strTag.Substring(intTagStart, intTagEnd - intTagStart);
                }

                booParentFound[intItemCounter] = false;
                arrNodes[intItemCounter].Text = tskNext.Subject;
                arrNodes[intItemCounter].Checked = tskNext.Complete;

                //Store the Tag information
                TagObject TagInfo = new TagObject();
                TagInfo.OwnTag = tskNext.ItemId.ToString();
                TagInfo.ParentTag = strParentTag[intItemCounter];
                TagInfo.Priority = tskNext.Importance.ToString();
                arrNodes[intItemCounter].Tag = TagInfo;

                // Only true is ever written here; the array starts all false, so the other tasks
                // stay not overdue.
                if (tskNext.DueDate < DateTime.Now)
                {
                    booOverdue[intItemCounter] = true;
                }

                //Display the format first

                TreeNodeFormat(arrNodes[intItemCounter], tskNext.Subject, tskNext.Importance, tskNext.DueDate, tskNext.StartDate, tskNext.Complete, booOverdue[intItemCounter]);
                intItemCounter++;

            }

            // Linking pass. Each node is compared with every node, so the cost grows with the
            // square of the task count. A node whose ParentTag matches no OwnTag goes to the top
            // level; this includes a child whose completed parent was left out of colTasks.
            intItemCounter = 0;
            while (intItemCounter < colTasks.Count)
            {
                intParentCounter = 0;
                while (intParentCounter < colTasks.Count)
                {
                    // The match is a plain string comparison, so the parsed id must equal the
                    // parent's OwnTag exactly. For example, a space before the following comma
                    // would stop the match.
                    TagObject TagInfo1 = (TagObject)arrNodes[intItemCounter].Tag;
                    TagObject TagInfo2 = (TagObject)arrNodes[intParentCounter].Tag;
                    if (TagInfo1.ParentTag == TagInfo2.OwnTag)
                    {
                        arrNodes[intParentCounter].Nodes.Add(arrNodes[intItemCounter]);
                        booParentFound[intItemCounter] = true;
                    }
                    intParentCounter++;
                }

                


                if (!booParentFound[intItemCounter])
                {
                    treTasks.Nodes.Add(arrNodes[intItemCounter]);
                }
                intItemCounter++;
            }
            // Pruning walks the top-level nodes. When a call removes the node at the current
            // index, the next node slides into that slot, so the index is stepped back to check
            // it.
            if (filterPriority != "HighNormalLow")
            {
                intItemCounter = 0;
                while (intItemCounter < treTasks.Nodes.Count)
                {
                    int intCountBefore = treTasks.Nodes.Count;
                    TreeRemoveFilteredNodes(treTasks.Nodes[intItemCounter]);
                    int intCountAfter = treTasks.Nodes.Count;
                    if (intCountBefore > intCountAfter)
                    {
                        intItemCounter--;
                    }
                    intItemCounter++;
                }
            }

            // Only the string "True" collapses; any other value expands every node.
            if (setStart_Collapsed != "True")
            {
                treTasks.ExpandAll();
            }
            else
            {
                treTasks.CollapseAll();
            }

            
            // Selects the first top-level node so that menu commands have a target; an empty tree
            // leaves no selection.
            if (treTasks.Nodes.Count > 0)
            {
                treTasks.SelectedNode = treTasks.Nodes[0];
            }

        }

        /// <summary>
        /// Prunes a node's children first, then removes the node itself if it has no children left
        /// and its priority is not in filterPriority. A parent is kept while any descendant passes,
        /// even when its own priority is filtered out.
        /// </summary>
        private void TreeRemoveNodesDrillDown(TreeNode nodRemove)
        {
            // A removed child shifts the following children down one place, so the counter is
            // stepped back to visit the node now at the same index.
            for (int intDrillDownCounter = 0; intDrillDownCounter < nodRemove.Nodes.Count; intDrillDownCounter++)
            {
                int intCountBefore = nodRemove.Nodes.Count;
                TreeRemoveFilteredNodes(nodRemove.Nodes[intDrillDownCounter]);
                int intCountAfter = nodRemove.Nodes.Count;
                if (intCountBefore > intCountAfter)
                {
                    intDrillDownCounter--;
                }
            }
            if (nodRemove.Nodes.Count == 0)
            {
                TagObject TagInfo = (TagObject)nodRemove.Tag;
                // IndexOf looks for the priority name inside the joined filter string. For
                // example, "Low" is not found in "HighNormal", so that node goes; with nothing
                // checked the string is empty and every leaf goes.
                if (filterPriority.IndexOf(TagInfo.Priority) == -1)
                {
                    nodRemove.Remove();
                }
            }
        }

        /// <summary>
        /// Entry point for pruning one subtree. A node with children goes through
        /// TreeRemoveNodesDrillDown, and a leaf is removed when its priority is filtered out.
        /// </summary>
        private void TreeRemoveFilteredNodes(TreeNode nodRemove)
        {
            if (nodRemove.Nodes.Count != 0)
            {
                TreeRemoveNodesDrillDown(nodRemove);
            }
            else
            {
                TagObject TagInfo = (TagObject)nodRemove.Tag;
                if (filterPriority.IndexOf(TagInfo.Priority) == -1)
                {
                    nodRemove.Remove();
                }
            }
        }

        /// <summary>
        /// Adds every task whose Categories contain "TASK" + this node's id, up to a comma or the
        /// end, then recurses into each added node. For example, "TASK12" is not found in
        /// "TASK123".
        /// </summary>
        private void TreeGetChildTasks(TreeNode parentNode)
        {
            TagObject TagInfo = (TagObject)parentNode.Tag;
            string LookupValue = "TASK" + TagInfo.OwnTag;
            foreach (Task tskNext in colTasks)
            {
                // Appending a comma to both sides makes the match end at a comma or at the end of
                // the string. For example, "Work,TASK12" becomes "Work,TASK12," and so contains
                // "TASK12,".
                int pos = (tskNext.Categories + ",").IndexOf(LookupValue + ",");
                if (pos >= 0)
                {

                    TreeNodeAdd(tskNext.Subject, tskNext.ItemId.ToString(), tskNext.Complete, tskNext.Importance, tskNext.DueDate, tskNext.StartDate, parentNode);
                    // The recursion uses nodLast, which TreeNodeAdd has just set to the child, so
                    // grandchildren attach under that child.
                    TreeGetChildTasks(nodLast);

                }
            }
        }

        /// <summary>
        /// Builds a node's display text and colour from task values and the current settings, and
        /// sets its check box unless booMarkingCompletion is true. The optional parts are the
        /// priority tag (never shown for Normal), the due date and the start date, each placed
        /// before or after the subject.
        /// </summary>
        private void TreeNodeFormat(TreeNode nodSelected, string nodSubject, Importance nodImportance, DateTime nodDueDate, DateTime nodStartDate, bool nodCompleted, bool nodOverdue)
        {
            string strImport = "";
            string strDueDate = "";
            string strStartDate = "";
            string strDisplay = "";

            // Importance.ToString gives the enum name, so a High task shows "[High]" and a Low one
            // shows "[Low]".
            if (nodImportance.ToString() != "Normal")
            {
                strImport = "[" + nodImportance.ToString() + "]";
            }
            // Dates in the placeholder year mean no date. Day, month and year are joined without
            // padding, so 1 January 4501, the value new tasks and the None buttons use, gives
            // "114501" and is not shown.
            tmpString = "114501";
            if (nodDueDate.Date.Day.ToString() + nodDueDate.Date.Month.ToString() + nodDueDate.Date.Year.ToString() != tmpString)
            {
                strDueDate = "[" + setPrefix_DueDate + nodDueDate.ToShortDateString() + "]";
            }

            if (nodStartDate.Date.Day.ToString() + nodStartDate.Date.Month.ToString() + nodStartDate.Date.Year.ToString() != tmpString)
            {
                strStartDate = "[" + setPrefix_StartDate + nodStartDate.ToShortDateString() + "]";
            }


            // Parts before the subject come in the order priority, due date, start date, each
            // followed by a space. For example, a High task with both shown gives "[High]
            // [d:<short date>] Subject".
            if ((mnuOptionsShowImportance.Checked == true) && (strImport != "") && (setPosition_Priority == "Before subject"))
            {
                strDisplay = strImport + " ";
            }

            if ((mnuOptionsShowDueDate.Checked == true) && (strDueDate != "") && (setPosition_DueDate == "Before subject"))
            {
                strDisplay = strDisplay + strDueDate + " ";
            }

            // The start date is gated by the setShow_StartDate string, while priority and due date
            // use the menu check marks.
            if ((setShow_StartDate == "True") && (strStartDate != "") && (setPosition_StartDate == "Before subject"))
            {
                strDisplay = strDisplay + strStartDate + " ";
            }

            strDisplay = strDisplay + nodSubject;

            if ((mnuOptionsShowImportance.Checked == true) && (strImport != "") && (setPosition_Priority == "After subject"))
            {
                strDisplay = strDisplay + " " + strImport;
            }

            if ((mnuOptionsShowDueDate.Checked == true) && (strDueDate != "") && (setPosition_DueDate == "After subject"))
            {
                strDisplay = strDisplay + " " + strDueDate;
            }

            if ((setShow_StartDate == "True") && (strStartDate != "") && (setPosition_StartDate == "After subject"))
            {
                strDisplay = strDisplay + " " + strStartDate;
            }

            //-------------------------------------------------------------//
            //Set HIGH tasks colour
            //-------------------------------------------------------------//

            clrChosen = clrBlack;
            // Colour precedence comes from the order of the blocks: importance sets a base colour,
            // overdue overrides it, and completed overrides both. For example, a High task that is
            // both overdue and completed takes the Completed colour.
            if (nodImportance == Importance.High)
            {
                // A colour name not listed here keeps the black set just above.
                switch (setColour_High)
                {
                    case "Black":
                        clrChosen = clrBlack;
                        break;
                    case "Grey":
                        clrChosen = clrGrey;
                        break;
                    case "Red":
                        clrChosen = clrRed;
                        break;
                    case "Yellow":
                        clrChosen = clrYellow;
                        break;
                    case "Green":
                        clrChosen = clrGreen;
                        break;
                    case "Blue":
                        clrChosen = clrBlue;
                        break;
                    case "Purple":
                        clrChosen = clrPurple;
                        break;
                    case "Dark Red":
                        clrChosen = clrDarkRed;
                        break;
                    case "Dark Green":
                        clrChosen = clrDarkGreen;
                        break;
                    case "Dark Blue":
                        clrChosen = clrDarkBlue;
                        break;
                    case "Dark Grey":
                        clrChosen = clrDarkGrey;
                        break;
                }

            }

            //-------------------------------------------------------------//
            //Set Normal tasks colour
            //-------------------------------------------------------------//

            if (nodImportance == Importance.Normal)
            {
                switch (setColour_Normal)
                {
                    case "Black":
                        clrChosen = clrBlack;
                        break;
                    case "Grey":
                        clrChosen = clrGrey;
                        break;
                    case "Red":
                        clrChosen = clrRed;
                        break;
                    case "Yellow":
                        clrChosen = clrYellow;
                        break;
                    case "Green":
                        clrChosen = clrGreen;
                        break;
                    case "Blue":
                        clrChosen = clrBlue;
                        break;
                    case "Purple":
                        clrChosen = clrPurple;
                        break;
                    case "Dark Red":
                        clrChosen = clrDarkRed;
                        break;
                    case "Dark Green":
                        clrChosen = clrDarkGreen;
                        break;
                    case "Dark Blue":
                        clrChosen = clrDarkBlue;
                        break;
                    case "Dark Grey":
                        clrChosen = clrDarkGrey;
                        break;
                }

            }

            //-------------------------------------------------------------//
            //Set Low tasks colour
            //-------------------------------------------------------------//

            if (nodImportance == Importance.Low)
            {
                switch (setColour_Low)
                {
                    case "Black":
                        clrChosen = clrBlack;
                        break;
                    case "Grey":
                        clrChosen = clrGrey;
                        break;
                    case "Red":
                        clrChosen = clrRed;
                        break;
                    case "Yellow":
                        clrChosen = clrYellow;
                        break;
                    case "Green":
                        clrChosen = clrGreen;
                        break;
                    case "Blue":
                        clrChosen = clrBlue;
                        break;
                    case "Purple":
                        clrChosen = clrPurple;
                        break;
                    case "Dark Red":
                        clrChosen = clrDarkRed;
                        break;
                    case "Dark Green":
                        clrChosen = clrDarkGreen;
                        break;
                    case "Dark Blue":
                        clrChosen = clrDarkBlue;
                        break;
                    case "Dark Grey":
                        clrChosen = clrDarkGrey;
                        break;
                }

            }

            //-------------------------------------------------------------//
            //Set Overdue tasks colour
            //-------------------------------------------------------------//

            if (nodOverdue)
            {
                // The overdue colour replaces the importance colour only when the setting names a
                // listed colour.
                switch (setColour_Overdue)
                {
                    case "Black":
                        clrChosen = clrBlack;
                        break;
                    case "Grey":
                        clrChosen = clrGrey;
                        break;
                    case "Red":
                        clrChosen = clrRed;
                        break;
                    case "Yellow":
                        clrChosen = clrYellow;
                        break;
                    case "Green":
                        clrChosen = clrGreen;
                        break;
                    case "Blue":
                        clrChosen = clrBlue;
                        break;
                    case "Purple":
                        clrChosen = clrPurple;
                        break;
                    case "Dark Red":
                        clrChosen = clrDarkRed;
                        break;
                    case "Dark Green":
                        clrChosen = clrDarkGreen;
                        break;
                    case "Dark Blue":
                        clrChosen = clrDarkBlue;
                        break;
                    case "Dark Grey":
                        clrChosen = clrDarkGrey;
                        break;
                }

            }

            //-------------------------------------------------------------//
            //Set completed tasks colour
            //-------------------------------------------------------------//

            if (nodCompleted)
            {
                switch (setColour_Completed)
                {
                    case "Black":
                        clrChosen = clrBlack;
                        break;
                    case "Grey":
                        clrChosen = clrGrey;
                        break;
                    case "Red":
                        clrChosen = clrRed;
                        break;
                    case "Yellow":
                        clrChosen = clrYellow;
                        break;
                    case "Green":
                        clrChosen = clrGreen;
                        break;
                    case "Blue":
                        clrChosen = clrBlue;
                        break;
                    case "Purple":
                        clrChosen = clrPurple;
                        break;
                    case "Dark Red":
                        clrChosen = clrDarkRed;
                        break;
                    case "Dark Green":
                        clrChosen = clrDarkGreen;
                        break;
                    case "Dark Blue":
                        clrChosen = clrDarkBlue;
                        break;
                    case "Dark Grey":
                        clrChosen = clrDarkGrey;
                        break;
                }

            }

            nodSelected.ForeColor = clrChosen;

            nodSelected.Text = strDisplay;
            // Inside AfterCheck the check box already holds the user's choice, so it is left
            // alone.
            if (!booMarkingCompletion)
            {
                if (nodCompleted)
                {
                    nodSelected.Checked = true;
                }
                else
                {
                    nodSelected.Checked = false;
                }
            }

        }

        /// <summary>
        /// Walks from the paste target up through its ancestors and sets clipPasteFailed if the
        /// target, or any ancestor, is the cut task. Above a top-level node Parent is null, and the
        /// exception thrown by the next call is swallowed, which ends the walk.
        /// </summary>
        private void TreeGetParentID(TreeNode nodParent, string tskItemID)
        {
            TagObject TagInfo = (TagObject)nodParent.Tag;
            if (TagInfo.OwnTag == tskItemID)
            {
                clipPasteFailed = true;
            }
            else
            {
                try
                {
                    TreeGetParentID(nodParent.Parent, tskItemID);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Depth-first search for the first node whose OwnTag equals strTag, checking a node before
        /// its children. Returns null when nothing matches.
        /// </summary>
        private TreeNode TreeFindNodeWithTag(TreeNodeCollection colNodes, string strTag)
        {
            foreach (TreeNode nodFound in colNodes)
            {
                TagObject TagInfo = (TagObject)nodFound.Tag;
                if (TagInfo.OwnTag == strTag)
                {

                    return nodFound;

                }
                else
                {
                    TreeNode nodFound2 = TreeFindNodeWithTag(nodFound.Nodes, strTag);
                    if (nodFound2 != null)
                    {
                        return nodFound2;
                        
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the context menu at the point where the right button was released.
        /// </summary>
        private void treTasks_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treTasks.ContextMenu.Show(treTasks, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Saves a check-box change to Outlook as the task's completion, then reformats the node
        /// from the snapshot TaskSetCompletion took. booMarkingCompletion is set around the
        /// formatting so that TreeNodeFormat does not set the check box again.
        /// </summary>
        private void treTasks_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!booAddingNewTask)
            {
                TagObject TagInfo = (TagObject)e.Node.Tag;
                string itemId = TagInfo.OwnTag;
                TaskSetCompletion(itemId, e.Node.Checked);
                booMarkingCompletion = true;
                TreeNodeFormat(e.Node, tskSubject, tskImportance, tskDueDate, tskStartDate, tskComplete, tskOverdue);
                booMarkingCompletion = false;
            }
        }

        /// <summary>
        /// Paste to root reuses the shared paste handler with clipPasteRoot set; the handler resets
        /// the flag after a paste.
        /// </summary>
        private void mnuTreeTaskPasteRoot(object sender, EventArgs e)
        {
            clipPasteRoot = true;
            mnuTreeTaskPaste(sender, e);
        }

        /// <summary>
        /// Toggles the node's check box; the AfterCheck handler then saves the completion and
        /// reformats the node.
        /// </summary>
        private void mnuTreeTaskComplete(object sender, EventArgs e)
        {
            if (treTasks.SelectedNode.Checked)
            {
                treTasks.SelectedNode.Checked = false;
            }
            else
            {
                treTasks.SelectedNode.Checked = true;
            }
        }

        /// <summary>
        /// Collapses every node, then EnsureVisible expands just the ancestors of the selected node
        /// so it stays in view, and the selection is restored.
        /// </summary>
        private void mnuTreeCollapseOthers(object sender, EventArgs e)
        {
            TreeNode treSelected = treTasks.SelectedNode;

            treTasks.CollapseAll();

            treSelected.EnsureVisible();

            treTasks.SelectedNode = treSelected;
        }

        /// <summary>
        /// Saves High importance on the selected task and redraws its node from the refreshed
        /// snapshot. The Low and Normal handlers below work the same way.
        /// </summary>
        private void mnuTreeSetPriorityHigh(object sender, EventArgs e)
        {
            TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
            string itemId = TagInfo.OwnTag;
            TaskSetImportance(itemId, Importance.High);
            TreeNodeFormat(treTasks.SelectedNode, tskSubject, tskImportance, tskDueDate, tskStartDate, tskComplete, tskOverdue);

        }

        private void mnuTreeSetPriorityLow(object sender, EventArgs e)
        {
            TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
            string itemId = TagInfo.OwnTag;
            TaskSetImportance(itemId, Importance.Low);
            TreeNodeFormat(treTasks.SelectedNode, tskSubject, tskImportance, tskDueDate, tskStartDate, tskComplete, tskOverdue);
        }

        private void mnuTreeSetPriorityNormal(object sender, EventArgs e)
        {
            TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
            string itemId = TagInfo.OwnTag;
            TaskSetImportance(itemId, Importance.Normal);
            TreeNodeFormat(treTasks.SelectedNode, tskSubject, tskImportance, tskDueDate, tskStartDate, tskComplete, tskOverdue);
        }

        /// <summary>
        /// Handles Cut and Copy pastes, either to the selected node or to the top level. It refuses
        /// a cut whose target lies inside the cut subtree and rewrites the task's parent entry in
        /// Categories. A Cut then moves the existing task and rebuilds its subtree, while a Copy
        /// creates a copy of that one task only. booAddingNewTask stays true throughout, so adding
        /// checked nodes does not write completion back.
        /// </summary>
        private void mnuTreeTaskPaste(object sender, EventArgs e)
        {
            clipPasteFailed = false;
            booAddingNewTask = true;
            // An empty clipItemID means there is nothing to paste, and the handler only resets
            // booAddingNewTask.
            if (clipItemID.Length > 0)
            {
                // Only a cut to a node needs the ancestor check; a paste to the top level or a
                // copy cannot put a task under itself.
                if ((clipMode == "Cut") && (clipPasteRoot == false))
                {
                    TreeGetParentID(treTasks.SelectedNode, clipItemID);
                }

                if (clipPasteFailed == false)
                {
                    strTemp1 = clipItemID;
                    strNewCategories = "";

                    // Narrows colTasks to the clipped task; the OutlookGetTasks call in each
                    // branch restores it.
                    colTasks = colTasks.Restrict("[Oid] = " + strTemp1);
                    foreach (Task tskNext in colTasks)
                    {
                        if (tskNext.Categories.Length > 0)
                        {
                            strTemp1 = tskNext.Categories.ToString();
                            // Removes the first category segment that starts with "TASK-", up to
                            // the next comma, and trims the remaining text. For example,
                            // "A,TASK-9,B" becomes "A,,B" after trimming. Categories without that
                            // segment are kept whole.
                            strNewCategories = strTemp1;
                            posStartParentID = strTemp1.IndexOf("TASK-");
                            if (posStartParentID > -1)
                            {
                                posEndParentID = strTemp1.IndexOf(",", posStartParentID);
                                if (posEndParentID < 0)
                                {
                                    posEndParentID = strTemp1.Length;
                                }
                                strNewCategories = strTemp1.Substring(0, posStartParentID);
                                strNewCategories = strNewCategories.Trim();
                                strNewCategories = strNewCategories + strTemp1.Substring(posEndParentID);
                                strNewCategories = strNewCategories.Trim();
                            }
                        }
                        // The new parent entry is appended with a leading comma. From empty
                        // categories this gives ",TASK12", which TreePopulate's parsing still
                        // reads as parent "12".
                        if (!clipPasteRoot)
                        {
                            TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
                            strNewCategories = strNewCategories + ",TASK" + TagInfo.OwnTag;
                        }
                        if (clipMode == "Cut")
                        {
                            
                            // A Cut keeps the same task and only rewrites its categories, so its
                            // id, and its children's parent entries that refer to it, stay valid.
                            tskNext.Categories = strNewCategories;
                            tskNext.Update();

                            // The refresh restores the full colTasks that TreeGetChildTasks
                            // searches below.
                            OutlookGetTasks();

                            
                            // The old node is found and detached here before the task is
                            // re-added under its new parent.
                            nodLast = TreeFindNodeWithTag(treTasks.Nodes, clipItemID);
                            if (nodLast != null)
                            {
                                nodLast.Remove();
                            }
                            if (!clipPasteRoot)
                            {
                                TreeNodeAdd(tskNext.Subject, tskNext.ItemId.ToString(), tskNext.Complete, tskNext.Importance, tskNext.DueDate, tskNext.StartDate, treTasks.SelectedNode);
                            }
                            else
                            {
                                TreeNodeAdd(tskNext.Subject, tskNext.ItemId.ToString(), tskNext.Complete, tskNext.Importance, tskNext.DueDate, tskNext.StartDate, null);
                            }

                            // nodLast now refers to the node TreeNodeAdd just made, so the moved
                            // task's descendants are found in Outlook again and rebuilt under it.
                            TreeGetChildTasks(nodLast);
                        }
                        // A Copy creates a new task named "Copy of" plus the subject, marked not
                        // complete; descendants of the copied task are not copied.
                        if (clipMode == "Copy")
                        {
                            OutlookGetTasks();

                            // TaskAdd saves the new task and sets tskLast, from which the node is
                            // built.
                            TaskAdd(tskNext.Body, strNewCategories, false, tskNext.DueDate, tskNext.Importance.ToString(), tskNext.ReminderSet, tskNext.ReminderTime, tskNext.Sensitivity.ToString(), tskNext.StartDate, "Copy of " + tskNext.Subject);
                            if (!clipPasteRoot)
                            {
                                TreeNodeAdd(tskLast.Subject, tskLast.ItemId.ToString(), tskLast.Complete, tskLast.Importance, tskLast.DueDate, tskLast.StartDate, treTasks.SelectedNode);
                            }
                            else
                            {
                                TreeNodeAdd(tskLast.Subject, tskLast.ItemId.ToString(), false, tskLast.Importance, tskLast.DueDate, tskLast.StartDate, null);
                            }
                        }
                    }
                    

                    // Clipboard state is cleared after a successful paste, so each Cut or Copy can
                    // be pasted once.
                    strNewCategories = "";
                    clipPasteRoot = false;
                    clipPasteEnabled = false;
                    clipItemID = "";
                    clipMode = "";
                }
                else
                {
                    MessageBox.Show("Sorry, you cant paste a Parent to one of its own descendants", "Cant paste here");
                }
            }
            booAddingNewTask = false;
        }

        /// <summary>
        /// Fills the edit panel from the task behind the selected node and switches to it. During
        /// new-task creation, booAddingNewTask skips TaskRead because the snapshot was already set
        /// from the task just made.
        /// </summary>
        private void mnuTreeTaskOpen(object sender, EventArgs e)
        {
            TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
            string itemId = TagInfo.OwnTag;
            if (!booAddingNewTask)
            {
                TaskRead(itemId);
            }
            txtSubject.Text = tskSubject;
            cmbPriority.Text = tskImportance.ToString();
            if (tskComplete)
            {
                cmbStatus.Text = "Completed";
            }
            else
            {
                cmbStatus.Text = "Not Completed";
            }
            txtCategories.Text = tskCategories;
            if (tskReminder)
            {
                cmbReminder.Text = "Remind me";
            }
            else
            {
                cmbReminder.Text = "None";
            }
            datReminder.Value = tskReminderDate;
            datDue.Value = tskDueDate;
            datStarts.Value = tskStartDate;
            cmbSensitivity.Text = tskSensitivity.ToString();
            txtNotes.Text = tskBody;

            // A date in the placeholder year (joined as "114501") disables its picker and makes
            // its button offer "Set" instead of "None".
            tmpString = "114501";
            if (tskReminderDate.Date.Day.ToString() + tskReminderDate.Date.Month.ToString() + tskReminderDate.Date.Year.ToString() == tmpString)
            {
                btnNoneReminder.Text = "Set";
                datReminder.Enabled = false;
            }
            else
            {
                btnNoneReminder.Text = "None";
                datReminder.Enabled = true;
            }

            if (tskDueDate.Date.Day.ToString() + tskDueDate.Date.Month.ToString() + tskDueDate.Date.Year.ToString() == tmpString)
            {
                btnNoneDue.Text = "Set";
                datDue.Enabled = false;
            }
            else
            {
                btnNoneDue.Text = "None";
                datDue.Enabled = true;
            }

            if (tskStartDate.Date.Day.ToString() + tskStartDate.Date.Month.ToString() + tskStartDate.Date.Year.ToString() == tmpString)
            {
                btnNoneStart.Text = "Set";
                datStarts.Enabled = false;
            }
            else
            {
                btnNoneStart.Text = "None";
                datStarts.Enabled = true;
            }

            // A fresh task has its subject selected, so typing replaces it.
            if (txtSubject.Text == "New Task")
            {
                txtSubject.SelectAll();
            }
            txtSubject.Focus();

            pnlEdit.Visible = true;
            txtNotes.Visible = false;
            tabEdit.SelectedIndex = 0;
            pnlTree.Visible = false;

            // Swapping the form's main menu gives the editor its Save and Cancel commands; both of
            // those handlers swap it back.
            Menu = mnuEdit;
        }

        /// <summary>
        /// Remembers the selected task for a later copy-paste. With no selection, the Tag access
        /// throws and a message is shown instead.
        /// </summary>
        private void mnuTreeTaskCopy(object sender, EventArgs e)
        {
            try
            {
                TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
                clipItemID = TagInfo.OwnTag;
                clipMode = "Copy";
                clipPasteEnabled = true;
            }
            catch
            {
                MessageBox.Show("Unable to Copy the item - was anything selected?", "Unable to Copy task");
            }
        }

        /// <summary>
        /// Works like Copy, but marks the clip for a move.
        /// </summary>
        private void mnuTreeTaskCut(object sender, EventArgs e)
        {
            try
            {
                TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
                clipItemID = TagInfo.OwnTag;
                clipMode = "Cut";
                clipPasteEnabled = true;
            }
            catch
            {
                MessageBox.Show("Unable to Cut the item - was anything selected?", "Unable to Cut task");
            }
        }

        /// <summary>
        /// Deletes the selected task from Outlook and removes its node, after a Yes/No prompt when
        /// Prompt Delete is checked; the prompt defaults to No.
        /// </summary>
        private void mnuTreeTaskDelete(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.No;

            if (mnuOptionsPromptDelete.Checked)
            {
                // The prompt quotes the node's display text, which may include priority and date
                // tags.
                result = MessageBox.Show("Are you sure you want to delete the Task '" + treTasks.SelectedNode.Text + "'?", "Delete Task", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else
            {
                result = DialogResult.Yes;
            }

            if (result == DialogResult.Yes)
            {
                TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
                string itemToDelete = TagInfo.OwnTag;

                colTasks = colTasks.Restrict("[Oid] = " + itemToDelete);
                foreach (Task tskNext in colTasks)
                {
                    tskNext.Delete();
                    // Removing the node also takes its child nodes out of the tree. Their tasks
                    // are not deleted here, and since their parent no longer exists they appear at
                    // the top level after the next refresh.
                    treTasks.SelectedNode.Remove();
                }
                OutlookGetTasks();
            }
        }

        /// <summary>
        /// Saves the node's check state as the task's completion, without reformatting the node.
        /// </summary>
        private void mnuTreeTaskComplete(object sender, TreeViewEventArgs e)
        {
            TagObject TagInfo = (TagObject)e.Node.Tag;
            string itemId = TagInfo.OwnTag;
            TaskSetCompletion(itemId, e.Node.Checked);
        }

        /// <summary>
        /// Creates a "New Task" in Outlook, under the selected task unless newRoot is set, with
        /// placeholder dates in year 4501 for due, start and reminder. It then adds the node and
        /// opens it in the editor. The snapshot is filled by hand because booAddingNewTask makes
        /// mnuTreeTaskOpen skip TaskRead.
        /// </summary>
        private void mnuTreeTaskNew(object sender, EventArgs e)
        {
            TreeNode treParent = null;
            strNewCategories = "";
            booAddingNewTask = true;
            if (!newRoot)
            {
                TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
                // A child records its parent as "TASK" plus the parent's OwnTag, which is the form
                // TreePopulate parses.
                strNewCategories = "TASK" + TagInfo.OwnTag;
                treParent = treTasks.SelectedNode;
            }
            // New tasks always go through colTasksAdd, so they are created even when colTasks
            // excludes completed ones.
            Task myTask = colTasksAdd.AddNew();
            myTask.Categories = strNewCategories;
            myTask.Complete = false;
            myTask.Importance = Importance.Normal;
            myTask.Subject = "New Task";
            // "01/01/4501" reads the same whether the culture puts the day or the month first.
            myTask.DueDate = DateTime.Parse("01/01/4501" + " 00:00");
            myTask.StartDate = DateTime.Parse("01/01/4501" + " 00:00");
            myTask.ReminderTime = DateTime.Parse("01/01/4501" + " 00:00");
            myTask.ReminderSet = false;
            myTask.Sensitivity = Sensitivity.Normal;
            myTask.Update();

            tskBody = "";
            tskCategories = myTask.Categories;
            tskComplete = myTask.Complete;
            tskDueDate = myTask.DueDate;
            tskImportance = myTask.Importance;
            tskReminder = myTask.ReminderSet;
            tskReminderDate = myTask.ReminderTime;
            tskSensitivity = myTask.Sensitivity;
            tskStartDate = myTask.StartDate;
            tskSubject = myTask.Subject;

            TreeNodeAdd(myTask.Subject, myTask.ItemId.ToString(), false, Importance.Normal, myTask.DueDate, myTask.StartDate, treParent);

            // TreeNodeAdd selected the new node, so Open edits the new task.
            mnuTreeTaskOpen(sender, e);

            booAddingNewTask = false;
            // newRoot is reset so that the next plain New adds under the selection.
            newRoot = false;
        }

        private void mnuTreeTaskNewRoot(object sender, EventArgs e)
        {
            newRoot = true;
            mnuTreeTaskNew(sender, e);
        }

        /// <summary>
        /// Enables context items from the clipboard and the selection, labels Complete as
        /// "Activate" for a checked node, and reads the task to tick its current priority. With no
        /// selection the code throws, and the catch disables the items.
        /// </summary>
        private void mnuTree_Popup(object sender, EventArgs e)
        {
            mnuTreePaste.Enabled = clipPasteEnabled;
            mnuTreePasteRoot.Enabled = clipPasteEnabled;

            try
            {
                TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
                // A node with an empty OwnTag changes nothing, so the items keep their previous
                // state.
                if (TagInfo.OwnTag.Length > 0)
                {
                    mnuTreeOpen.Enabled = true;
                    mnuTreePriority.Enabled = true;
                    mnuTreeComplete.Enabled = true;
                    if (treTasks.SelectedNode.Checked)
                    {
                        mnuTreeComplete.Text = "Activate";
                    }
                    else
                    {
                        mnuTreeComplete.Text = "Complete";
                    }
                    mnuTreeCut.Enabled = true;
                    mnuTreeCopy.Enabled = true;
                    mnuTreeDelete.Enabled = true;
                    mnuTreeNew.Enabled = true;
                    
                    // TaskRead refreshes the snapshot so the priority ticks show the saved
                    // importance.
                    TaskRead(TagInfo.OwnTag);
                    mnuTreePriorityNormal.Checked = false;
                    mnuTreePriorityHigh.Checked = false;
                    mnuTreePriorityLow.Checked = false;
                    switch (tskImportance.ToString())
                    {
                        case "High":
                            mnuTreePriorityHigh.Checked = true;
                            break;
                        case "Low":
                            mnuTreePriorityLow.Checked = true;
                            break;
                        case "Normal":
                            mnuTreePriorityNormal.Checked = true;
                            break;
                    }
                }
            }
            catch
            {
                mnuTreeOpen.Enabled = false;
                mnuTreePriority.Enabled = false;
                mnuTreeComplete.Enabled = false;
                mnuTreeCut.Enabled = false;
                mnuTreeCopy.Enabled = false;
                mnuTreeDelete.Enabled = false;
                mnuTreeNew.Enabled = false;
                mnuTreePaste.Enabled = false;
            }
        }

        /// <summary>
        /// Rereads settings and rebuilds the tree; this is how View filter and display toggles take
        /// effect.
        /// </summary>
        private void mnuOptionsRefreshTasks(object sender, EventArgs e)
        {
            
            LoadSettings();
            TreePopulate();
        }

        /// <summary>
        /// KeyPreview on the form lets Enter open the selected task while the tree is showing.
        /// </summary>
        private void frmSNOT_KeyDown(object sender, KeyEventArgs e)
        {
            
            if ((!pnlEdit.Visible) && (e.KeyCode == Keys.Enter) && (treTasks.SelectedNode != null))
            {
                mnuTreeTaskOpen(sender, e);
            }
        }

        /// <summary>
        /// Both panels fill the form, and only one is visible at a time. Settings load before the
        /// tree is built because TreeNodeFormat and OutlookGetTasks read them and their menu
        /// checks, and OutlookConnect must run before TreePopulate uses the session.
        /// </summary>
        private void frmSNOT_Load(object sender, EventArgs e)
        {
            pnlTree.Dock = DockStyle.Fill;
            pnlEdit.Dock = DockStyle.Fill;

            LoadSettings();

            pnlTree.Visible = true;
            pnlEdit.Visible = false;

            OutlookConnect();

            TreePopulate();

            clipPasteEnabled = false;
        }

        /// <summary>
        /// Releases the Outlook objects before ending the application.
        /// </summary>
        private void Quit(object sender, EventArgs e)
        {
            OutlookDisconnect();
            Application.Exit();
        }

        /// <summary>
        /// Main-menu counterpart of mnuTree_Popup; it updates the Menu items the same way.
        /// </summary>
        private void mnuOptions_Popup(object sender, EventArgs e)
        {
            mnuOptionsPaste.Enabled = clipPasteEnabled;
            mnuOptionsPasteHere.Enabled = clipPasteEnabled;
            mnuOptionsPasteRoot.Enabled = clipPasteEnabled;


            try
            {
                TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
                if (TagInfo.OwnTag.Length > 0)
                {
                    mnuOptionsOpen.Enabled = true;
                    mnuOptionsPriority.Enabled = true;
                    mnuOptionsComplete.Enabled = true;
                    if (treTasks.SelectedNode.Checked)
                    {
                        mnuOptionsComplete.Text = "Activate";
                    }
                    else
                    {
                        mnuOptionsComplete.Text = "Complete";
                    }
                    mnuOptionsCut.Enabled = true;
                    mnuOptionsCopy.Enabled = true;
                    mnuOptionsDelete.Enabled = true;
                    mnuOptionsNewHere.Enabled = true;

                    TaskRead(TagInfo.OwnTag);
                    mnuOptionsPriorityNormal.Checked = false;
                    mnuOptionsPriorityHigh.Checked = false;
                    mnuOptionsPriorityLow.Checked = false;
                    switch (tskImportance.ToString())
                    {
                        case "High":
                            mnuOptionsPriorityHigh.Checked = true;
                            break;
                        case "Low":
                            mnuOptionsPriorityLow.Checked = true;
                            break;
                        case "Normal":
                            mnuOptionsPriorityNormal.Checked = true;
                            break;
                    }
                }

            }
            catch
            {
                mnuOptionsOpen.Enabled = false;
                mnuOptionsPriority.Enabled = false;
                mnuOptionsComplete.Enabled = false;
                mnuOptionsCut.Enabled = false;
                mnuOptionsCopy.Enabled = false;
                mnuOptionsDelete.Enabled = false;
                mnuOptionsNewHere.Enabled = false;
                mnuOptionsPasteHere.Enabled = false;
            }


        }

        /// <summary>
        /// The input panel is hidden whenever the subject or categories box loses focus, and shown
        /// on focus only when Use_SIP is "True".
        /// </summary>
        private void txtCategories_LostFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = false;
        }

        private void txtCategories_GotFocus(object sender, EventArgs e)
        {
            if (setUse_SIP == "True")
            {
                inputPanel.Enabled = true;
            }
        }

        private void txtSubject_LostFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = false;
        }

        private void txtSubject_GotFocus(object sender, EventArgs e)
        {
            if (setUse_SIP == "True")
            {
                inputPanel.Enabled = true;
            }
        }

        /// <summary>
        /// Leaves the editor without saving. It restores the main menu and the tree, hides the
        /// input panel and the notes, and resets colTasks.
        /// </summary>
        private void mnuEditCancel_Click(object sender, EventArgs e)
        {
            Menu = mnuButton;
            inputPanel.Enabled = false;
            pnlTree.Visible = true;
            treTasks.Focus();
            pnlEdit.Visible = false;
            txtNotes.Visible = false;
            OutlookGetTasks();
        }

        /// <summary>
        /// Writes every editor field to the selected task, redraws its node and returns to the
        /// tree.
        /// </summary>
        private void mnuEditSave_Click(object sender, EventArgs e)
        {

            // A start date with no due date gets a due date one month after the start; for
            // example, a start of 15 March gives a due date of 15 April. The check compares with
            // midnight on 1 January 4501.
            if ((datStarts.Value != DateTime.Parse("01/01/4501")) && (datDue.Value == DateTime.Parse("01/01/4501")))
            {
                MessageBox.Show("The Due Date for this Task has been set automatically", "Due Date must be set", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                datDue.Value = datStarts.Value.AddMonths(1);
            }

            TagObject TagInfo = (TagObject)treTasks.SelectedNode.Tag;
            string itemId = TagInfo.OwnTag;

           
            colTasks = colTasks.Restrict("[Oid] = " + itemId);
            // The editor writes back only when the restriction matches exactly one task; otherwise
            // nothing is saved and the editor stays open.
            if (colTasks.Count == 1)
            {
                foreach (Task tskNext in colTasks)
                {
                    tskNext.Subject = txtSubject.Text;
                    if (cmbPriority.Text == "High")
                    {
                        tskNext.Importance = Importance.High;
                    }
                    else if (cmbPriority.Text == "Low")
                    {
                        tskNext.Importance = Importance.Low;
                    }
                    else
                    {
                        tskNext.Importance = Importance.Normal;
                    }
                    if (cmbStatus.Text == "Completed")
                    {
                        tskNext.Complete = true;
                    }
                    else
                    {
                        tskNext.Complete = false;
                    }
                    // Dates are saved as the pickers show them, so a cleared date is saved as the
                    // placeholder in year 4501.
                    tskNext.StartDate = datStarts.Value;
                    tskNext.DueDate = datDue.Value;
                    bool booOverdue = false;
                    if (tskNext.DueDate < DateTime.Now)
                    {
                        booOverdue = true;
                    }
                    // The reminder time is written in both branches; only ReminderSet follows the
                    // combo box.
                    if (cmbReminder.Text == "None")
                    {
                        tskNext.ReminderSet = false;
                        tskNext.ReminderTime = datReminder.Value;
                    }
                    else
                    {
                        tskNext.ReminderSet = true;
                        tskNext.ReminderTime = datReminder.Value;
                    }
                    tskNext.Categories = txtCategories.Text;
                    // Any text other than Normal, Personal or Private is saved as Confidential.
                    if (cmbSensitivity.Text == "Normal")
                    {
                        tskNext.Sensitivity = Sensitivity.Normal;
                    }
                    else if (cmbSensitivity.Text == "Personal")
                    {
                        tskNext.Sensitivity = Sensitivity.Personal;
                    }
                    else if (cmbSensitivity.Text == "Private")
                    {
                        tskNext.Sensitivity = Sensitivity.Private;
                    }
                    else
                    {
                        tskNext.Sensitivity = Sensitivity.Confidential;
                    }
                    tskNext.Body = txtNotes.Text;

                    tskNext.Update();

                    // Held true while the node is redrawn, so the check-box change made by
                    // TreeNodeFormat is not saved a second time by AfterCheck.
                    booAddingNewTask = true;

                    TreeNodeFormat(treTasks.SelectedNode, tskNext.Subject, tskNext.Importance, tskNext.DueDate, tskNext.StartDate, tskNext.Complete, booOverdue);

                    booAddingNewTask = false;

                    Menu = mnuButton;
                    inputPanel.Enabled = false;
                    pnlTree.Visible = true;
                    treTasks.Focus();
                    pnlEdit.Visible = false;
                    txtNotes.Visible = false;
                    // Restores colTasks, which the Oid restriction above narrowed to one task.
                    OutlookGetTasks();
                }
            }
        }

        /// <summary>
        /// Collapses everything and selects the first top-level node.
        /// </summary>
        private void mnuOptionsTreeCollapse_Click(object sender, EventArgs e)
        {
            treTasks.CollapseAll();
            if (treTasks.Nodes.Count > 0)
            {
                treTasks.SelectedNode = treTasks.Nodes[0];
            }
        }

        /// <summary>
        /// Expands every node while keeping the current selection in view.
        /// </summary>
        private void mnuOptionsTreeExpand_Click(object sender, EventArgs e)
        {
            if (treTasks.Nodes.Count > 0)
            {
                TreeNode treSelected = treTasks.SelectedNode;

                treTasks.ExpandAll();
                treTasks.SelectedNode = treSelected;
                treTasks.SelectedNode.EnsureVisible();
            }
        }

        /// <summary>
        /// Flips the check mark and saves the new state. The toggles below do the same for their
        /// own settings, and the display ones take effect on the next refresh.
        /// </summary>
        private void mnuOptionsPromptDelete_Click(object sender, EventArgs e)
        {
            if (mnuOptionsPromptDelete.Checked)
            {
                mnuOptionsPromptDelete.Checked = false;
                tmpBoolean = myRegistry.Write("Prompt_Delete", "False");
            }
            else
            {
                mnuOptionsPromptDelete.Checked = true;
                tmpBoolean = myRegistry.Write("Prompt_Delete", "True");
            }
        }

        private void mnuOptionsShowImportance_Click(object sender, EventArgs e)
        {
            if (mnuOptionsShowImportance.Checked)
            {
                mnuOptionsShowImportance.Checked = false;
                tmpBoolean = myRegistry.Write("Show_Priority", "False");
            }
            else
            {
                mnuOptionsShowImportance.Checked = true;
                tmpBoolean = myRegistry.Write("Show_Priority", "True");
            }
        }

        private void mnuOptionsShowDueDate_Click(object sender, EventArgs e)
        {
            if (mnuOptionsShowDueDate.Checked)
            {
                mnuOptionsShowDueDate.Checked = false;
                tmpBoolean = myRegistry.Write("Show_DueDate", "False");
            }
            else
            {
                mnuOptionsShowDueDate.Checked = true;
                tmpBoolean = myRegistry.Write("Show_DueDate", "True");
            }
        }

        /// <summary>
        /// Toggles the reminder between none (picker set to the placeholder date and disabled) and
        /// set (picker enabled at the current time). The button text records the state: "None"
        /// means a reminder is set, and pressing the button clears it.
        /// </summary>
        private void btnNoneReminder_Click(object sender, EventArgs e)
        {
            if (btnNoneReminder.Text == "None")
            {
                datReminder.Value = DateTime.Parse("01/01/4501" + " 00:00");
                datReminder.Enabled = false;
                cmbReminder.Text = "None";
                btnNoneReminder.Text = "Set";
            }
            else
            {
                datReminder.Enabled = true;
                datReminder.Value = DateTime.Now;
                datReminder.Focus();
                cmbReminder.Text = "Remind me";
                btnNoneReminder.Text = "None";
            }
        }

        /// <summary>
        /// The same toggle for the due date, without a combo box to update.
        /// </summary>
        private void btnNoneDue_Click(object sender, EventArgs e)
        {
            if (btnNoneDue.Text == "None")
            {
                datDue.Value = DateTime.Parse("01/01/4501" + " 00:00");
                datDue.Enabled = false;
                btnNoneDue.Text = "Set";
            }
            else
            {
                datDue.Enabled = true;
                datDue.Value = DateTime.Now;
                datDue.Focus();
                btnNoneDue.Text = "None";
            }
        }

        private void btnNoneStart_Click(object sender, EventArgs e)
        {
            if (btnNoneStart.Text == "None")
            {
                datStarts.Value = DateTime.Parse("01/01/4501" + " 00:00");
                datStarts.Enabled = false;
                btnNoneStart.Text = "Set";
            }
            else
            {
                datStarts.Enabled = true;
                datStarts.Value = DateTime.Now;
                datStarts.Focus();
                btnNoneStart.Text = "None";
            }
        }

        /// <summary>
        /// Also rebuilds the collections so that colTasks follows the new setting; the tree changes
        /// on the next refresh.
        /// </summary>
        private void mnuOptionsShowCompleted_Click(object sender, EventArgs e)
        {
            if (mnuOptionsShowCompleted.Checked)
            {
                mnuOptionsShowCompleted.Checked = false;
                tmpBoolean = myRegistry.Write("Show_Completed", "False");
            }
            else
            {
                mnuOptionsShowCompleted.Checked = true;
                tmpBoolean = myRegistry.Write("Show_Completed", "True");
            }
            OutlookGetTasks();
        }

        private void datReminder_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// A picker still showing the placeholder date jumps to the current time when it gets
        /// focus, so the user does not have to scroll back from year 4501.
        /// </summary>
        private void datReminder_GotFocus(object sender, EventArgs e)
        {
            DateTime tmpDate = datReminder.Value;
            // Short-date strings are compared, so any time on the placeholder day matches.
            if (tmpDate.ToShortDateString() == DateTime.Parse("01/01/4501").ToShortDateString())
            {
                datReminder.Value = DateTime.Now;
            }
        }

        private void datDue_GotFocus(object sender, EventArgs e)
        {
            DateTime tmpDate = datDue.Value;
            if (tmpDate.ToShortDateString() == DateTime.Parse("01/01/4501").ToShortDateString())
            {
                datDue.Value = DateTime.Now;
            }
        }

        private void datStarts_GotFocus(object sender, EventArgs e)
        {
            DateTime tmpDate = datStarts.Value;
            if (tmpDate.ToShortDateString() == DateTime.Parse("01/01/4501").ToShortDateString())
            {
                datStarts.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Runs the settings program found beside this assembly, waits for it to close, and reloads
        /// the settings; the tree is not rebuilt until the next refresh.
        /// </summary>
        private void mnuOptionsMore_Click(object sender, EventArgs e)
        {
            LaunchApp(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase) + @"\Nested Tasks Settings.exe", "");
            LoadSettings();
        }

        /// <summary>
        /// The Notes tab shows the multiline box docked over the whole edit panel; the Task tab
        /// hides it again.
        /// </summary>
        private void tabEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabEdit.SelectedIndex == 0)
            {
                txtNotes.Visible = false;
            }
            else
            {
                txtNotes.Visible = true;
                txtNotes.BringToFront();
                txtNotes.Focus();
            }
        }

        /// <summary>
        /// The main menu's priority commands reuse the context-menu handlers on the selected node.
        /// </summary>
        private void mnuOptionsPriorityHigh_Click(object sender, EventArgs e)
        {
            mnuTreeSetPriorityHigh(sender, e);
        }

        private void mnuOptionsPriorityLow_Click(object sender, EventArgs e)
        {
            mnuTreeSetPriorityLow(sender, e);
        }

        private void mnuOptionsPriorityNormal_Click(object sender, EventArgs e)
        {
            mnuTreeSetPriorityNormal(sender, e);
        }

        private void mnuOptionsSettings_Click(object sender, EventArgs e)
        {
        }

        private void mnuOptionsPriority_Click(object sender, EventArgs e)
        {

        }

        private void mnuTreePriority_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the version number in the About box title.
        /// </summary>
        private void mnuOptionsSettingsAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Written by 'Pat.Example' March 2008", "Nested Tasks v" + versionNumber, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Ticks only High. Like the other View items, it changes only check marks, which
        /// TreePopulate reads on the next refresh.
        /// </summary>
        private void mnuOptionsViewOnlyHigh_Click(object sender, EventArgs e)
        {
            mnuOptionsViewHigh.Checked = true;
            mnuOptionsViewNormal.Checked = false;
            mnuOptionsViewLow.Checked = false;
        }

        private void mnuOptionsViewHigh_Click(object sender, EventArgs e)
        {
            if (mnuOptionsViewHigh.Checked)
            {
                mnuOptionsViewHigh.Checked = false;
            }
            else
            {
                mnuOptionsViewHigh.Checked = true;
            }
        }

        private void mnuOptionsViewNormal_Click(object sender, EventArgs e)
        {
            if (mnuOptionsViewNormal.Checked)
            {
                mnuOptionsViewNormal.Checked = false;
            }
            else
            {
                mnuOptionsViewNormal.Checked = true;
            }
        }

        private void mnuOptionsViewLow_Click(object sender, EventArgs e)
        {
            if (mnuOptionsViewLow.Checked)
            {
                mnuOptionsViewLow.Checked = false;
            }
            else
            {
                mnuOptionsViewLow.Checked = true;
            }
        }

        /// <summary>
        /// Ticks all three priorities, which makes filterPriority "HighNormalLow" and turns pruning
        /// off on the next refresh.
        /// </summary>
        private void mnuOptionsViewAll_Click(object sender, EventArgs e)
        {
            mnuOptionsViewHigh.Checked = true;
            mnuOptionsViewNormal.Checked = true;
            mnuOptionsViewLow.Checked = true;
        }

        private void mnuOptionsTreeCollapseOthers_Click(object sender, EventArgs e)
        {
            mnuTreeCollapseOthers(sender, e);
        }

        /// <summary>
        /// Saves the Show_StartDate setting. TreeNodeFormat reads setShow_StartDate, which takes
        /// the new value the next time LoadSettings runs.
        /// </summary>
        private void mnuOptionsShowStartDate_Click(object sender, EventArgs e)
        {
            if (mnuOptionsShowStartDate.Checked)
            {
                mnuOptionsShowStartDate.Checked = false;
                tmpBoolean = myRegistry.Write("Show_StartDate", "False");
            }
            else
            {
                mnuOptionsShowStartDate.Checked = true;
                tmpBoolean = myRegistry.Write("Show_StartDate", "True");
            }
        }


    }
}
