/*
 * Checks the rules behind the jobs in small cases: how a task's parent is read from its
 * categories, which tasks a priority filter keeps, which colour wins, how unset dates and display
 * settings shape a node's text, what the editor does with dates, reminders, notes and the input
 * panel, and how paste rewrites categories and rebuilds children. Ids again count down from -1 in
 * the order of the Add calls.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Xunit;

namespace NestedTasks.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: nesting, filtering, formatting, the editor, paste.
    /// </summary>
    public class RuleTests : FormHarness
    {
        [Fact]
        public void ParentIsTheIdAfterTaskUpToTheNextCommaElseTheTaskIsARoot()
        {
            string home = Add("Home");
            // Categories "Shop,TASK-1,Misc": the id is read only up to the next comma, so Misc
            // does not spoil it.
            string middle = Add("Linked between categories", "Shop,TASK" + home + ",Misc");
            // No task -999 exists, so this task falls back to the root instead of being lost.
            string lost = Add("Linked to a deleted task", "TASK-999");
            string plain = Add("No link", "Shop");

            Start();

            Assert.Same(Node(home), Node(middle).Parent);
            Assert.Null(Node(lost).Parent);
            Assert.Null(Node(plain).Parent);
        }

        [Fact]
        public void FilterKeepsAHiddenPriorityParentWhileAChildShows()
        {
            string parent = Add("Normal parent");
            string child = Add("High child", "TASK" + parent, Importance.High);
            string leaf = Add("Normal leaf");
            string other = Add("Normal with low child");
            // Ids: parent -1, child -2 (High), leaf -3, other -4, low -5 (Low).
            string low = Add("Low child", "TASK" + other, Importance.Low);
            Start();

            Click("mnuOptionsViewOnlyHigh");
            Click("mnuOptionsRefresh");

            // The Normal parent is kept only because its High child shows.
            Assert.Same(Node(parent), Node(child).Parent);
            Assert.Null(Node(leaf));
            // Other has a child, but a Low one, so neither shows.
            Assert.Null(Node(other));
            Assert.Null(Node(low));
        }

        [Fact]
        public void CompletedColourBeatsOverdueWhichBeatsPriority()
        {
            DateTime past = DateTime.Now.AddDays(-3);
            // Due three days ago, so it is overdue; purple must win over the High colour.
            string overdue = Add("Overdue", importance: Importance.High, due: past);
            // Completed and overdue at once; green must win.
            string done = Add("Done", importance: Importance.High, complete: true, due: past);
            Setting("Colour_Overdue", "Purple");
            Setting("Colour_Completed", "Green");

            Start();

            Assert.Equal(form.clrPurple, Node(overdue).ForeColor);
            Assert.Equal(form.clrGreen, Node(done).ForeColor);
        }

        [Fact]
        public void DateOf4501IsNotSetAndNotShown()
        {
            string unset = Add("No dates");
            string dated = Add("Dated", due: new DateTime(2027, 3, 15));
            Setting("Show_DueDate", "True");

            Start();

            // A due date of 4501 counts as none, so no "[d:...]" part is added even with
            // Show_DueDate on.
            Assert.Equal("No dates", Node(unset).Text);
            Assert.Equal("[d:" + new DateTime(2027, 3, 15).ToShortDateString() + "] Dated", Node(dated).Text);
        }

        [Fact]
        public void PositionsPrefixesAndStartCollapsedComeFromTheSettings()
        {
            string home = Add("Home");
            string id = Add("Paint fence", "TASK" + home, Importance.Low, due: new DateTime(2027, 3, 15));
            Setting("Show_Priority", "True");
            Setting("Show_DueDate", "True");
            // Moves the priority after the subject, while the due date stays in front with the
            // prefix "due " in place of the default "d:".
            Setting("Position_Priority", "After subject");
            Setting("Prefix_DueDate", "due ");
            Setting("Start_Collapsed", "True");

            Start();

            Assert.Equal("[due " + new DateTime(2027, 3, 15).ToShortDateString() + "] Paint fence [Low]", Node(id).Text);
            // Start_Collapsed leaves the parent closed.
            Assert.False(Node(home).IsExpanded);
        }

        [Fact]
        public void StartDateWithoutDueDateGetsADueDateAMonthLater()
        {
            string id = Add("Paint fence");
            Start();
            Select(id);
            Click("mnuOptionsOpen");
            // The start date was unset, so this button reads Set and turns the start picker on.
            Get<Button>("btnNoneStart").PerformClick();
            Get<DateTimePicker>("datStarts").Value = new DateTime(2027, 3, 15);

            Answer(DialogResult.OK);
            Click("mnuEditSave");

            Assert.Equal(new[] { "Due Date must be set" }, messages);
            // With no due date the save warns and sets one a month after the start: 2027-03-15
            // gives 2027-04-15.
            Assert.Equal(new DateTime(2027, 4, 15), Stored(id).DueDate);
            Assert.Equal(new DateTime(2027, 3, 15), Stored(id).StartDate);
        }

        [Fact]
        public void NoneAndSetButtonsClearAndSetTheDatesAndNotesHaveTheirOwnTab()
        {
            string id = Add("Paint fence", due: new DateTime(2027, 3, 15));
            Start();
            Select(id);
            Click("mnuOptionsOpen");
            Button none = Get<Button>("btnNoneDue");
            DateTimePicker due = Get<DateTimePicker>("datDue");

            none.PerformClick();
            Assert.Equal("Set", none.Text);
            Assert.False(due.Enabled);
            // None puts the picker back to the unset 4501 date and disables it.
            Assert.Equal(NotSet, due.Value);
            none.PerformClick();
            Assert.Equal("None", none.Text);
            Assert.True(due.Enabled);
            // Set turns it back on at today's date, and that is what is saved.
            Assert.Equal(DateTime.Today, due.Value.Date);

            Get<Button>("btnNoneReminder").PerformClick();
            // The reminder button turns reminding on, which is saved as ReminderSet.
            Assert.Equal("Remind me", Get<ComboBox>("cmbReminder").Text);
            Get<TabControl>("tabEdit").SelectedIndex = 1;
            // Notes sit on the second tab and show only while it is selected; after Save the
            // editor and its notes are hidden.
            Assert.True(Get<TextBox>("txtNotes").Visible);
            Get<TextBox>("txtNotes").Text = "white";
            Click("mnuEditSave");

            Assert.False(Get<TextBox>("txtNotes").Visible);
            Assert.Equal("white", Stored(id).Body);
            Assert.True(Stored(id).ReminderSet);
            Assert.Equal(DateTime.Today, Stored(id).DueDate.Date);
        }

        [Fact]
        public void DeleteWithoutPromptWhenPromptDeleteIsOff()
        {
            string id = Add("Paint fence");
            Setting("Prompt_Delete", "False");
            Start();
            Select(id);
            // Armed for a box that never comes; messages staying empty proves no confirmation was
            // shown.
            Answer(DialogResult.No);

            Click("mnuOptionsDelete");

            Assert.Empty(messages);
            Assert.Null(Stored(id));
        }

        [Fact]
        public void InputPanelStaysHiddenWhenUseSipIsOff()
        {
            string id = Add("Paint fence");
            Setting("Use_SIP", "False");
            Start();
            Select(id);
            Click("mnuOptionsOpen");

            Get<TextBox>("txtCategories").Focus();
            Application.DoEvents();

            // The text box really has focus, so only Use_SIP being off can keep the panel hidden.
            Assert.True(Get<TextBox>("txtCategories").Focused);
            Assert.False(Get<InputPanel>("inputPanel").Enabled);
        }

        [Fact]
        public void PasteKeepsTheCategoriesOfATaskWithoutALink()
        {
            string house = Add("House");
            string fence = Add("Paint fence", "Work");
            Start();
            Select(fence);

            Click("mnuTreeCut");
            Select(house);
            Click("mnuTreePaste");

            // With no link to drop, the new link follows one comma: "Work" becomes "Work,TASK-1",
            // with no empty entry.
            Assert.Equal("Work,TASK" + house, Stored(fence).Categories);
        }

        [Fact]
        public void PasteRebuildsOnlyTheChildrenLinkedToTheWholeId()
        {
            string first = Add("Task 1");
            for (int i = 2; i <= 11; i++)
            {
                Add("Task " + i);
            }
            string twelfth = Add("Task 12");
            // Ids: first -1, tasks 2 to 11 are -2 to -11, twelfth -12, child -13 with "TASK-1" and
            // other -14 with "TASK-12".
            string child = Add("Child of 1", "TASK" + first);
            string other = Add("Child of 12", "TASK" + twelfth);
            Start();
            Select(first);

            Click("mnuTreeCut");
            Click("mnuTreePasteRoot");

            // "TASK-12" begins with "TASK-1", so a prefix match would also move other under first;
            // only the exact id counts, leaving first with one child.
            Assert.Same(Node(first), Node(child).Parent);
            Assert.Single(Node(first).Nodes);
            Assert.Same(Node(twelfth), Node(other).Parent);
        }
    }
}
