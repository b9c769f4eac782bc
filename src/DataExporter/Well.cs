/*
 * Holds one well's record as a value type: an integer id, three raw byte arrays and several text
 * fields, each exposed through a get/set property with no checks.
 */
namespace DataExporter
{
    /// <summary>
    /// Assigning a Well copies its fields, but the byte arrays are references, so the copies share
    /// the same array contents.
    /// </summary>
    public struct Well
    {
        private int id;
        /// <summary>
        /// A default Well has id 0 and null in every array and string field until the properties
        /// are set.
        /// </summary>
        private byte[] intensities;
        private byte[] dispMoments;
        private byte[] timestamps;
        private string assaySetupDispOrder;
        private string pyrogramDispOrder;
        private string createdBy;
        private string entryId;
        private string entryComment;
        private string s2a;
        private string result;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// The setter keeps the caller's array itself, so later changes to that array show through
        /// this property.
        /// </summary>
        public byte[] Intensities
        {
            get { return intensities; }
            set { intensities = value; }
        }
        public byte[] DispMoments
        {
            get { return dispMoments; }
            set { dispMoments = value; }
        }
        public byte[] Timestamps
        {
            get { return timestamps; }
            set { timestamps = value; }
        }
        public string AssaySetupDispOrder
        {
            get { return assaySetupDispOrder; }
            set { assaySetupDispOrder = value; }
        }
        public string PyrogramDispOrder
        {
            get { return pyrogramDispOrder; }
            set { pyrogramDispOrder = value; }
        }
        public string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }
        public string EntryId
        {
            get { return entryId; }
            set { entryId = value; }
        }
        public string EntryComment
        {
            get { return entryComment; }
            set { entryComment = value; }
        }
        public string S2a
        {
            get { return s2a; }
            set { s2a = value; }
        }
        public string Result
        {
            get { return result; }
            set { result = value; }
        }
    }
}
