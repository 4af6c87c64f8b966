// Stand-in for Pocket Outlook of Windows Mobile (Microsoft.WindowsMobile.PocketOutlook): a task
// store kept in an XML file, at the path that NESTED_TASKS_STORE names, or else at
// "Nested Tasks/tasks.xml" in the user's application data folder. Item ids are negative numbers,
// and a date that is not set reads as 01/01/4501.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public enum Importance
    {
        Low,
        Normal,
        High
    }

    public enum Sensitivity
    {
        Normal,
        Personal,
        Private,
        Confidential
    }

    public class ItemId
    {
        internal readonly int Id;

        internal ItemId(int id)
        {
            Id = id;
        }

        public override string ToString()
        {
            return Id.ToString();
        }
    }

    public class Task
    {
        private static readonly DateTime NotSet = new DateTime(4501, 1, 1);
        private readonly OutlookSession session;

        internal Task(OutlookSession session)
        {
            this.session = session;
        }

        public ItemId ItemId { get; internal set; }
        public string Subject { get; set; } = "";
        public string Body { get; set; } = "";
        public string Categories { get; set; } = "";
        public bool Complete { get; set; }
        public Importance Importance { get; set; } = Importance.Normal;
        public Sensitivity Sensitivity { get; set; } = Sensitivity.Normal;
        public DateTime DueDate { get; set; } = NotSet;
        public DateTime StartDate { get; set; } = NotSet;
        public DateTime ReminderTime { get; set; } = NotSet;
        public bool ReminderSet { get; set; }

        /// <summary>
        /// Saves the task, giving a new one its id.
        /// </summary>
        public void Update()
        {
            session.Store(this);
        }

        public void Delete()
        {
            session.Remove(this);
        }
    }

    public class TaskFolder
    {
        private readonly OutlookSession session;

        internal TaskFolder(OutlookSession session)
        {
            this.session = session;
        }

        public TaskCollection Items
        {
            get { return new TaskCollection(session, null, null); }
        }
    }

    /// <summary>
    /// A view of the store: every task, or those of the collection it was restricted from that
    /// match its query. It is read again each time it is counted or enumerated.
    /// </summary>
    public class TaskCollection : IDisposable
    {
        private static readonly Regex Query = new Regex(@"^\[(\w+)\]\s*(=|<>)\s*(.*)$");
        private readonly OutlookSession session;
        private readonly TaskCollection source;
        private readonly Match query;

        internal TaskCollection(OutlookSession session, TaskCollection source, Match query)
        {
            this.session = session;
            this.source = source;
            this.query = query;
        }

        /// <summary>
        /// Understands "[Field] = value" and "[Field] &lt;&gt; value" for the fields Oid and
        /// Complete.
        /// </summary>
        public TaskCollection Restrict(string restriction)
        {
            Match match = Query.Match(restriction.Trim());
            // Only Oid and Complete are understood here, and any other field or form throws
            // ArgumentException; the Pocket Outlook TaskCollection.Restrict accepts restrictions
            // on many more task properties.
            if (!match.Success || (match.Groups[1].Value != "Oid" && match.Groups[1].Value != "Complete"))
            {
                throw new ArgumentException("Unsupported restriction: " + restriction);
            }
            return new TaskCollection(session, this, match);
        }

        private IEnumerable<Task> Select()
        {
            if (source == null)
            {
                return session.All;
            }
            return source.Select().Where(Matches);
        }

        private bool Matches(Task task)
        {
            string value = query.Groups[1].Value == "Oid" ? task.ItemId.ToString() : task.Complete.ToString();
            bool equal = string.Equals(value, query.Groups[3].Value.Trim(), StringComparison.OrdinalIgnoreCase);
            return equal == (query.Groups[2].Value == "=");
        }

        public int Count
        {
            get { return Select().Count(); }
        }

        /// <summary>
        /// Enumerates a copy, so that a task may be updated or deleted inside the loop.
        /// </summary>
        public IEnumerator<Task> GetEnumerator()
        {
            return Select().ToList().GetEnumerator();
        }

        /// <summary>
        /// A new task, stored when its Update is called.
        /// </summary>
        public Task AddNew()
        {
            return new Task(session);
        }

        public void Dispose()
        {
        }
    }

    public class OutlookSession : IDisposable
    {
        private readonly string path;
        private readonly List<Task> tasks = new List<Task>();
        private int nextId = -1;

        public OutlookSession()
        {
            path = Environment.GetEnvironmentVariable("NESTED_TASKS_STORE");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Nested Tasks", "tasks.xml");
            }
            if (File.Exists(path))
            {
                XElement root = XElement.Load(path);
                nextId = (int)root.Attribute("next");
                foreach (XElement e in root.Elements("task"))
                {
                    tasks.Add(new Task(this)
                    {
                        ItemId = new ItemId((int)e.Attribute("id")),
                        Subject = (string)e.Attribute("subject"),
                        Body = (string)e.Attribute("body"),
                        Categories = (string)e.Attribute("categories"),
                        Complete = (bool)e.Attribute("complete"),
                        Importance = (Importance)Enum.Parse(typeof(Importance), (string)e.Attribute("importance")),
                        Sensitivity = (Sensitivity)Enum.Parse(typeof(Sensitivity), (string)e.Attribute("sensitivity")),
                        DueDate = (DateTime)e.Attribute("due"),
                        StartDate = (DateTime)e.Attribute("start"),
                        ReminderTime = (DateTime)e.Attribute("reminder"),
                        ReminderSet = (bool)e.Attribute("reminderSet")
                    });
                }
            }
        }

        public TaskFolder Tasks
        {
            get { return new TaskFolder(this); }
        }

        internal IEnumerable<Task> All
        {
            get { return tasks; }
        }

        internal void Store(Task task)
        {
            if (task.ItemId == null)
            {
                task.ItemId = new ItemId(nextId--);
                tasks.Add(task);
            }
            Save();
        }

        internal void Remove(Task task)
        {
            tasks.Remove(task);
            Save();
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            new XElement("tasks", new XAttribute("next", nextId), tasks.Select(t => new XElement("task",
                new XAttribute("id", t.ItemId.Id),
                new XAttribute("subject", t.Subject),
                new XAttribute("body", t.Body),
                new XAttribute("categories", t.Categories),
                new XAttribute("complete", t.Complete),
                new XAttribute("importance", t.Importance),
                new XAttribute("sensitivity", t.Sensitivity),
                new XAttribute("due", t.DueDate),
                new XAttribute("start", t.StartDate),
                new XAttribute("reminder", t.ReminderTime),
                new XAttribute("reminderSet", t.ReminderSet)))).Save(path);
        }

        /// <summary>
        /// Does nothing in this stub, since each Update and Delete already writes the file; the
        /// library's OutlookSession releases its resources here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
