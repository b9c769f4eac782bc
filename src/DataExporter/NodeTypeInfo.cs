using System;
using Sellezo.PyroSmart.Exceptions;

namespace DataExporter
{
    /// <summary>
    /// Structure used in Exporting, attached to a node in the tree control.
    /// </summary>
    public class NodeTypeInfo
    {
        /// <summary>
        /// Set only by the constructor and the Type setter; nothing here checks that it matches
        /// what the guid identifies.
        /// </summary>
        private NodeType nodeType;
        /// <summary>
        /// Not checked for null, so a node built with a null guid keeps it until the setter
        /// replaces it.
        /// </summary>
        private PyroGuid guid;
        /// <summary>
        /// enum to determine the type of this node.
        /// </summary>
        public enum NodeType { Folder, Run, Dummy };

        /// <summary>
        /// constructor to initialize 
        /// </summary>
        /// <param name="Guid">guid associated with the node</param>
        /// <param name="Type">type of the node</param>
        public NodeTypeInfo(PyroGuid Guid, NodeType Type)
        {
            nodeType = Type;
            guid = Guid;
        }

        /// <summary>
        ///type of the node in the tree for export, either a runs or casebook
        /// </summary>
        public NodeType Type
        {
            get { return nodeType; }
            // Changing the type afterwards leaves the guid untouched, so callers must reassign
            // both when a node is reused for another entry.
            set { nodeType = value; }
        }

        /// <summary>
        /// Guid associated with this node.
        /// </summary>
        public PyroGuid Guid
        {
            get { return guid; }
            set { guid = value; }
        }
    }
}
