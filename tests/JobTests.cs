/*
 * Runs each job of the program end to end: a test adds tasks to a fresh store through the harness,
 * sets any registry settings, starts the form, works its menus, keys and controls, and checks both
 * the tree and the task as stored. Because each store starts empty, ids run -1, -2, -3 in the
 * order of the Add calls, which the category strings below rely on. Items named mnuOptions belong
 * to the main menu and mnuTree to the tree's context menu, and several jobs are driven through
 * both.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Xunit;

namespace NestedTasks.Tests
{
    /// <summary>
    /// One test for each job of the program, used as a user does.
    /// </summary>
    public class JobTests : FormHarness
    {
        [Fact]
        public void StartShowsEachTaskNestedUnderItsLinkedTaskInTheSetColour()
        {
            string home = Add("Home");
            // With home as -1 the categories read "Garden,TASK-1", and that link is what nests the
            // fence under home.
            string fence = Add("Paint fence", "Garden,TASK" + home, Importance.High);
            // Changes the colour of high-priority tasks from the red used by default, so the
            // assert shows the setting was read at start.
            Setting("Colour_High", "Green");

            Start();

            Assert.Same(Node(home), Node(fence).Parent);
            Assert.Equal("Paint fence", Node(fence).Text);
            Assert.Equal(form.clrGreen, Node(fence).ForeColor);
        }

        [Fact]
        public void RefreshRereadsTheSettingsAndRebuildsTheTree()
        {
            string done = Add("Done", complete: true);
            string urgent = Add("Urgent", importance: Importance.High);
            Start();
            // Written after Start, so they only take effect if Refresh reads the settings again.
            Setting("Show_Priority", "True");
            Setting("Show_Completed", "False");

            Click("mnuOptionsRefresh");

            Assert.Null(Node(done));
            // Show_Priority puts the importance in brackets ahead of the subject.
            Assert.Equal("[High] Urgent", Node(urgent).Text);
        }

        [Fact]
        public void OpenShowsTheTaskCancelLeavesItAndSaveWritesItBack()
        {
            string id = Add("Paint fence", "Garden", Importance.High, due: new DateTime(2027, 3, 15));
            Start();
            // With nothing selected, Enter must leave the editor closed.
            Tree.SelectedNode = null;
            Press(Keys.Enter);
            Assert.False(Get<Panel>("pnlEdit").Visible);
            Select(id);

            Press(Keys.Enter);
            Assert.True(Get<Panel>("pnlEdit").Visible);
            Assert.Equal("Paint fence", Get<TextBox>("txtSubject").Text);
            Assert.Equal("High", Get<ComboBox>("cmbPriority").Text);
            Assert.Equal("Garden", Get<TextBox>("txtCategories").Text);
            Assert.Equal(new DateTime(2027, 3, 15), Get<DateTimePicker>("datDue").Value);
            // The start date holds the unset 4501 value, so its button offers Set instead of None.
            Assert.Equal("Set", Get<Button>("btnNoneStart").Text);
            Get<TextBox>("txtSubject").Text = "Paint shed";
            Click("mnuEditCancel");
            // Stored rereads the file, so this proves Cancel wrote nothing even though the text
            // box was changed.
            Assert.Equal("Paint fence", Stored(id).Subject);

            Click("mnuOptionsOpen");
            Get<TextBox>("txtSubject").Text = "Paint shed";
            Get<ComboBox>("cmbPriority").Text = "Low";
            Click("mnuEditSave");

            Assert.False(Get<Panel>("pnlEdit").Visible);
            Assert.Equal("Paint shed", Stored(id).Subject);
            Assert.Equal(Importance.Low, Stored(id).Importance);
            Assert.Equal("Paint shed", Node(id).Text);
            // Low priority shows in blue by default.
            Assert.Equal(form.clrBlue, Node(id).ForeColor);
        }

        [Fact]
        public void NewTaskIsStoredUnderTheSelectionOrAtTheRootAndOpened()
        {
            string home = Add("Home");
            Start();
            Select(home);

            Click("mnuOptionsNewHere");
            string child = SelectedId;
            Assert.Same(Node(home), Node(child).Parent);
            // The new task is saved at once with a link to home ("TASK-1") while the editor is
            // still open.
            Assert.Equal("TASK" + home, Stored(child).Categories);
            Assert.Equal("New Task", Get<TextBox>("txtSubject").Text);
            Assert.True(Get<Panel>("pnlEdit").Visible);
            Click("mnuEditCancel");

            Click("mnuTreeNewRoot");
            string root = SelectedId;
            Assert.Null(Node(root).Parent);
            // A root task gets empty categories, and it is already saved with its default subject.
            Assert.Equal("", Stored(root).Categories);
            Assert.Equal("New Task", Stored(root).Subject);
        }

        [Fact]
        public void PriorityIsSavedAndShown()
        {
            string id = Add("Paint fence");
            Start();
            Select(id);

            // Context menu and main menu set priority the same way; red marks High and blue Low by
            // default.
            Click("mnuTreePriorityHigh");
            Assert.Equal(Importance.High, Stored(id).Importance);
            Assert.Equal(form.clrRed, Node(id).ForeColor);

            Click("mnuOptionsPriorityLow");
            Assert.Equal(Importance.Low, Stored(id).Importance);
            Assert.Equal(form.clrBlue, Node(id).ForeColor);
        }

        [Fact]
        public void CheckBoxAndCompleteMarkTheTaskDoneAndActive()
        {
            string id = Add("Paint fence");
            Start();
            Select(id);

            // Ticking the box saves Complete straight away and greys the node.
            Node(id).Checked = true;
            Assert.True(Stored(id).Complete);
            Assert.Equal(form.clrDarkGrey, Node(id).ForeColor);

            // On a completed task this item activates it again, so the tick and the colour go back
            // as well.
            Click("mnuOptionsComplete");
            Assert.False(Stored(id).Complete);
            Assert.False(Node(id).Checked);
            Assert.Equal(form.clrBlack, Node(id).ForeColor);
        }

        [Fact]
        public void CutAndPasteMovesTheTaskWithItsSubtreeAndRefusesItsOwnDescendant()
        {
            string house = Add("House");
            string garden = Add("Garden");
            // Ids: house -1, garden -2, fence -3, paint -4; fence starts as "Work,TASK-1" and
            // paint hangs under fence.
            string fence = Add("Paint fence", "Work,TASK" + house);
            string paint = Add("Buy paint", "TASK" + fence);
            Start();

            Select(fence);
            Click("mnuTreeCut");
            Select(garden);
            Click("mnuTreePaste");
            // The old link "TASK-1" is gone and "TASK-2" is added, leaving an empty entry between:
            // "Work,,TASK-2".
            Assert.Equal("Work,,TASK" + garden, Stored(fence).Categories);
            Assert.Same(Node(garden), Node(fence).Parent);
            // Paint is still under fence, so the whole subtree moved.
            Assert.Same(Node(fence), Node(paint).Parent);

            Select(fence);
            Click("mnuTreeCut");
            // Paint is fence's own child, so pasting here would make a loop and is refused with a
            // message.
            Select(paint);
            Answer(DialogResult.OK);
            Click("mnuTreePaste");
            Assert.Equal(new[] { "Cant paste here" }, messages);
            Assert.Equal("Work,,TASK" + garden, Stored(fence).Categories);

            // The cut is still held after the refused paste, so no new cut is needed; a root paste
            // drops the link and adds none, leaving "Work,,".
            Click("mnuTreePasteRoot");
            Assert.Null(Node(fence).Parent);
            Assert.Equal("Work,,", Stored(fence).Categories);
        }

        [Fact]
        public void CopyAndPasteAddsACopyUnderTheSelectionOrAtTheRoot()
        {
            string house = Add("House");
            string fence = Add("Paint fence", "Work", due: new DateTime(2027, 3, 15), start: new DateTime(2027, 3, 1));
            Start();

            Select(fence);
            Click("mnuOptionsCopy");
            Select(house);
            Click("mnuOptionsPasteHere");
            string copy = SelectedId;
            // A copy is a new task with its own id, and the original keeps its categories.
            Assert.NotEqual(fence, copy);
            Assert.Equal("Copy of Paint fence", Stored(copy).Subject);
            Assert.Same(Node(house), Node(copy).Parent);
            Assert.Equal("Work", Stored(fence).Categories);

            Select(fence);
            Click("mnuTreeCopy");
            // The context menu's copy and paste at root work the same way, and the copy keeps both
            // dates.
            Click("mnuTreePasteRoot");
            string rootCopy = SelectedId;
            Assert.Null(Node(rootCopy).Parent);
            Assert.Equal("Copy of Paint fence", Stored(rootCopy).Subject);
            Assert.Equal(new DateTime(2027, 3, 1), Stored(rootCopy).StartDate);
            Assert.Equal(new DateTime(2027, 3, 15), Stored(rootCopy).DueDate);
        }

        [Fact]
        public void DeleteAsksFirstAndRemovesTheTaskOnYes()
        {
            string id = Add("Paint fence");
            Start();
            Select(id);

            // Armed before the click, because the confirmation blocks until answered; No keeps the
            // task in the store and the tree.
            Answer(DialogResult.No);
            Click("mnuOptionsDelete");
            Assert.NotNull(Stored(id));
            Assert.NotNull(Node(id));

            Answer(DialogResult.Yes);
            Click("mnuTreeDelete");
            // Both menus ask first, each with the caption Delete Task.
            Assert.Equal(new[] { "Delete Task", "Delete Task" }, messages);
            Assert.Null(Stored(id));
            Assert.Null(Node(id));
        }

        [Fact]
        public void ViewFiltersApplyAtTheNextRefresh()
        {
            string high = Add("Urgent", importance: Importance.High);
            string normal = Add("Later");
            string done = Add("Done", importance: Importance.High, complete: true);
            Start();

            // Both choices are saved to the registry at once, but the tree only changes at
            // Refresh; Show_Completed starts on, so one click turns it off.
            Click("mnuOptionsViewOnlyHigh");
            Click("mnuOptionsShowCompleted");
            Assert.NotNull(Node(normal));
            Assert.Equal("False", Setting("Show_Completed"));
            Click("mnuOptionsRefresh");
            Assert.NotNull(Node(high));
            Assert.Null(Node(normal));
            // Done is High but completed, so the completed filter hides it even though it passes
            // the priority one.
            Assert.Null(Node(done));

            Click("mnuOptionsViewAll");
            // A second click turns completed tasks back on.
            Click("mnuOptionsShowCompleted");
            Click("mnuOptionsRefresh");
            Assert.NotNull(Node(normal));
            Assert.NotNull(Node(done));
        }

        [Fact]
        public void ExpandAllCollapseAllAndCollapseOthers()
        {
            string house = Add("House");
            string roof = Add("Roof", "TASK" + house);
            string garden = Add("Garden");
            string fence = Add("Fence", "TASK" + garden);
            // Garden -3 holds fence -4, which holds this task, so expand all must reach two levels
            // down.
            Add("Paint", "TASK" + fence);
            Start();

            Click("mnuOptionsTreeCollapse");
            Assert.False(Node(house).IsExpanded);
            Assert.False(Node(garden).IsExpanded);

            Click("mnuOptionsTreeExpand");
            Assert.True(Node(house).IsExpanded);
            Assert.True(Node(fence).IsExpanded);

            Select(roof);
            // Collapse others keeps the path to the selection open and closes the other branches,
            // and the selection stays on roof.
            Click("mnuTreeCollapse");
            Assert.True(Node(house).IsExpanded);
            Assert.False(Node(garden).IsExpanded);
            Assert.Same(Node(roof), Tree.SelectedNode);
        }

        [Fact]
        public void DisplaySettingsAreSavedAndShownAtRefresh()
        {
            string id = Add("Paint fence", importance: Importance.High, due: new DateTime(2027, 3, 15), start: new DateTime(2027, 3, 1));
            Start();

            // Each toggle is written to the registry as True or False at once; Prompt_Delete
            // starts on, so its click turns it off.
            Click("mnuOptionsShowImportance");
            Click("mnuOptionsShowDueDate");
            Click("mnuOptionsShowStartDate");
            Click("mnuOptionsPromptDelete");
            Assert.Equal("True", Setting("Show_Priority"));
            Assert.Equal("True", Setting("Show_DueDate"));
            Assert.Equal("True", Setting("Show_StartDate"));
            Assert.Equal("False", Setting("Prompt_Delete"));
            Click("mnuOptionsRefresh");

            string due = new DateTime(2027, 3, 15).ToShortDateString();
            string start = new DateTime(2027, 3, 1).ToShortDateString();
            // Order is priority, due date, start date, then subject; ToShortDateString keeps the
            // expected text right in any culture.
            Assert.Equal("[High] [d:" + due + "] [s:" + start + "] Paint fence", Node(id).Text);
            Assert.False(Get<MenuItem>("mnuOptionsPromptDelete").Checked);
        }

        [Fact]
        public void MoreSettingsRunsTheSettingsProgramThenRereadsTheSettings()
        {
            Start();
            // Written after Start and before the click, so the check mark can only come from the
            // settings being read again after that menu.
            Setting("Show_Priority", "True");

            Click("mnuOptionsMore");

            Assert.True(Get<MenuItem>("mnuOptionsShowImportance").Checked);
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            Start();
            Answer(DialogResult.OK);

            Click("mnuOptionsSettingsAbout");

            Assert.Equal(new[] { "Nested Tasks v0.6.1" }, messages);
        }

        [Fact]
        public void MenusFollowTheSelection()
        {
            string done = Add("Done", importance: Importance.High, complete: true);
            Start();
            Select(done);

            Popup("mnuOptions");
            Assert.True(Get<MenuItem>("mnuOptionsOpen").Enabled);
            // The task is complete, so the item offers Activate and High is checked; nothing has
            // been cut, so Paste is off.
            Assert.Equal("Activate", Get<MenuItem>("mnuOptionsComplete").Text);
            Assert.True(Get<MenuItem>("mnuOptionsPriorityHigh").Checked);
            Assert.False(Get<MenuItem>("mnuOptionsPaste").Enabled);

            Click("mnuTreeCut");
            // With a cut held but no selection, only paste at root stays on.
            Tree.SelectedNode = null;
            Popup("mnuTree");
            Assert.False(Get<MenuItem>("mnuTreeOpen").Enabled);
            Assert.False(Get<MenuItem>("mnuTreeDelete").Enabled);
            Assert.False(Get<MenuItem>("mnuTreePaste").Enabled);
            Assert.True(Get<MenuItem>("mnuTreePasteRoot").Enabled);
            Popup("mnuOptions");
            Assert.False(Get<MenuItem>("mnuOptionsPasteHere").Enabled);
        }

        [Fact]
        public void InputPanelIsShownWhileATextBoxHasFocus()
        {
            string id = Add("Paint fence");
            Start();
            Select(id);

            Click("mnuOptionsOpen");
            Get<TextBox>("txtSubject").Focus();
            Application.DoEvents();
            // The stub panel only records Enabled, so this checks what the form asked for: shown
            // for a text box, hidden for a combo box.
            Assert.True(Get<InputPanel>("inputPanel").Enabled);

            Get<ComboBox>("cmbPriority").Focus();
            Application.DoEvents();
            Assert.False(Get<InputPanel>("inputPanel").Enabled);
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            Start();

            // Exit leaves the form hidden; the harness disposes it later.
            Click("mnuOptionsExit");

            Assert.False(form.Visible);
        }
    }
}
