namespace MulSync
{
    /// <summary>
    /// One row of the compare result: both sides of an entry and the action chosen for it.
    /// </summary>
    public class SyncTargetItem
    {
        /// <summary>Source path as listed, empty when the source side has no entry.</summary>
        public string FileFrom { get; set; }
        /// <summary>Destination path as listed, empty when the destination side has no entry.</summary>
        public string FileTo { get; set; }
        /// <summary>Source path the copy works on, also when it does not exist yet.</summary>
        public string PathFrom { get; set; }
        public string PathTo { get; set; }
        public FileItem InfoFrom { get; set; }
        public FileItem InfoTo { get; set; }
        /// <summary>The action that will be carried out.</summary>
        public SyncAction Direction { get; set; }
        /// <summary>The action the compare found.</summary>
        public SyncAction OriginalDirection { get; set; }
        /// <summary>The parent folder's action that this row follows, NotSet when it has its own.</summary>
        public SyncAction ParentDirection { get; set; }
        public bool AttributeFrom { get; set; }
        public bool AttributeTo { get; set; }
        public bool FromIsFile { get; set; }
        public bool ToIsFile { get; set; }
    }
}
