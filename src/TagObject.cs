namespace Simple_Nested_Outlook_Tasks_CSharp
{
    /// <summary>
    /// The Tag of every tree node: the task's own id, the id of its parent task, and its
    /// priority name.
    /// </summary>
    public class TagObject
    {
        public string OwnTag;
        public string ParentTag;
        public string Priority;
    }
}
