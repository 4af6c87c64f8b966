/*
 * Drives the main form as a user would, against a task store and a settings key made fresh for
 * each test. The constructor points NESTED_TASKS_STORE at a new temporary file before any session
 * exists, then saves and removes the user's settings. Tests add tasks through a separate session
 * and then call Start. Controls and menu items are reached by field name through reflection, and
 * Stored rereads the file. Dispose deletes the file and the key and writes the saved values back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.WindowsMobile.PocketOutlook;
using Simple_Nested_Outlook_Tasks_CSharp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NestedTasks.Tests
{
    /// <summary>
    /// Each test gets its own task store and starts from the default settings; the user's
    /// settings are put back afterwards. The form is driven through its menus and controls.
    /// </summary>
    public abstract class FormHarness : IDisposable
    {
        private const string SettingsKey = @"SOFTWARE\Nested Tasks\Settings";
        protected static readonly DateTime NotSet = new DateTime(4501, 1, 1);
        private readonly string store = Path.Combine(Path.GetTempPath(), "nested-tasks-" + Guid.NewGuid() + ".xml");
        private readonly Dictionary<string, object> savedSettings;
        private readonly OutlookSession setup;
        private Timer answerTimer;
        protected frmSNOT form;
        protected readonly List<string> messages = new List<string>();

        protected FormHarness()
        {
            // Must come before the OutlookSession below, which reads this variable in its
            // constructor; a session made earlier would use the user's own store.
            Environment.SetEnvironmentVariable("NESTED_TASKS_STORE", store);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                if (key != null)
                {
                    savedSettings = new Dictionary<string, object>();
                    foreach (string name in key.GetValueNames())
                    {
                        savedSettings[name] = key.GetValue(name);
                    }
                }
            }
            // The false argument keeps this from throwing when the key is absent, so the form
            // starts from its default settings.
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            setup = new OutlookSession();
        }

        protected string Add(string subject, string categories = "", Importance importance = Importance.Normal, bool complete = false, DateTime? due = null, DateTime? start = null)
        {
            Task task = setup.Tasks.Items.AddNew();
            task.Subject = subject;
            task.Categories = categories;
            task.Importance = importance;
            task.Complete = complete;
            task.DueDate = due ?? NotSet;
            task.StartDate = start ?? NotSet;
            // Update gives the new task its id: in a fresh store the first Add gets -1, the next
            // -2, and so on.
            task.Update();
            return task.ItemId.ToString();
        }

        protected static void Setting(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                key.SetValue(name, value);
            }
        }

        protected static string Setting(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                // Null when the key is missing; a value that is not a string makes the cast throw.
                return key == null ? null : (string)key.GetValue(name);
            }
        }

        protected void Start()
        {
            form = new frmSNOT();
            form.Show();
            Application.DoEvents();
        }

        protected T Get<T>(string field)
        {
            // GetField returns null for a name the form lacks, so a misspelt field name ends in
            // NullReferenceException here.
            return (T)typeof(frmSNOT).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        protected void Click(string menuItem)
        {
            Get<MenuItem>(menuItem).PerformClick();
            Application.DoEvents();
        }

        protected void Press(Keys key)
        {
            // Calls the form's protected OnKeyDown, so only KeyDown handlers run; no KeyPress or
            // KeyUp follows.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }

        /// <summary>
        /// Raises the Popup of the main menu's Menu item or of the tree's context menu, as opening
        /// them does.
        /// </summary>
        protected void Popup(string menu)
        {
            Menu target = Get<Menu>(menu);
            // GetType gives the runtime MenuItem or ContextMenu, whose OnPopup raises its Popup
            // event.
            target.GetType().GetMethod("OnPopup", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, new object[] { EventArgs.Empty });
        }

        protected TreeView Tree
        {
            get { return Get<TreeView>("treTasks"); }
        }

        protected TreeNode Node(string id)
        {
            return Find(Tree.Nodes, id);
        }

        private static TreeNode Find(TreeNodeCollection nodes, string id)
        {
            // Depth-first search by the id in each node's TagObject; null means the task is not in
            // the tree, which tests use to check that it was filtered out or deleted.
            foreach (TreeNode node in nodes)
            {
                if (((TagObject)node.Tag).OwnTag == id)
                {
                    return node;
                }
                TreeNode found = Find(node.Nodes, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        protected string SelectedId
        {
            get { return ((TagObject)Tree.SelectedNode.Tag).OwnTag; }
        }

        protected void Select(string id)
        {
            Tree.SelectedNode = Node(id);
        }

        /// <summary>
        /// The task as a new session reads it from the store.
        /// </summary>
        protected Task Stored(string id)
        {
            // A new session rereads the file, so this shows what the form saved rather than an
            // object it holds in memory; null when no task has the id.
            foreach (Task task in new OutlookSession().Tasks.Items.Restrict("[Oid] = " + id))
            {
                return task;
            }
            return null;
        }

        /// <summary>
        /// Answers the next message box with the given result and keeps its caption in messages.
        /// </summary>
        protected void Answer(DialogResult result)
        {
            // Must be called before the action that shows the message box, since that action does
            // not return until the box closes; the ticks then run inside the box's modal loop.
            answerTimer = new Timer { Interval = 50 };
            answerTimer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // The first open form other than the main one is taken as the box; setting its
                    // DialogResult closes it.
                    if (open != form)
                    {
                        answerTimer.Stop();
                        messages.Add(open.Text);
                        open.DialogResult = result;
                        return;
                    }
                }
            };
            answerTimer.Start();
        }

        public void Dispose()
        {
            // A timer whose box never appeared is still running until it is disposed here.
            if (answerTimer != null)
            {
                answerTimer.Dispose();
            }
            if (form != null)
            {
                form.Dispose();
            }
            // File.Delete does not throw when the file was never written, as in tests that add no
            // task.
            File.Delete(store);
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            // When the user had no settings before, the key stays deleted.
            if (savedSettings != null)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
                {
                    foreach (KeyValuePair<string, object> setting in savedSettings)
                    {
                        key.SetValue(setting.Key, setting.Value);
                    }
                }
            }
        }
    }
}
