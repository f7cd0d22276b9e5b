/*
 * A general tree in which every node holds a Value, a Parent and a Children list. NonBinaryTree is
 * a node that can also be written to and read from an XML file. The Parent setter and
 * NonBinaryTreeNodeList.Add call each other to keep both links consistent, and their Contains
 * checks end that mutual call after one round. Parent is marked XmlIgnore, so it is not written to
 * XML.
 */
namespace CYVETO.MileRio {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Trida reprezentujici uzel stromu. Konstruktor bez parametru je zaveden jen z hlediska serializace.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public class NonBinaryTreeNode<T> {

        private NonBinaryTreeNode<T> parent0;
        private NonBinaryTreeNodeList<T> children0;

        /// <summary>
        /// Parent stays unset here.
        /// </summary>
        public NonBinaryTreeNode() {
            this.Children = new NonBinaryTreeNodeList<T>(this);
        }

        public NonBinaryTreeNode(T Value) {
            this.Value = Value;
            this.Parent = null;
            this.Children = new NonBinaryTreeNodeList<T>(this);
        }

        public NonBinaryTreeNode(T Value, NonBinaryTreeNode<T> Parent) {
            this.Value = Value;
            this.Parent = Parent;
            this.Children = new NonBinaryTreeNodeList<T>(this);
        }

        public NonBinaryTreeNodeList<T> Children {
            get {
                return this.children0;
            }
            private set {
                this.children0 = value;
            }
        }

        /// <summary>
        /// Vraci korenovy uzel daneho uzlu
        /// </summary>
        public NonBinaryTreeNode<T> Root {
            // Follows Parent links upward until it reaches a node with no parent, so a detached
            // node is its own root.
            get {
                NonBinaryTreeNode<T> Result = this;
                while (Result.Parent != null) {
                    Result = Result.Parent;
                }
                return Result;
            }
        }

        /// <summary>
        /// Rodic daneho uzlu (muze byt podstrom)
        /// </summary>
        [XmlIgnore]
        public NonBinaryTreeNode<T> Parent {
            get {
                return this.parent0;
            }
            set {
                // Returns early when nothing changes, which also ends the re-entry from Add. Trace
                // for node N getting parent P: N is not in P.Children, so P.Children.Add(N)
                // appends it and sets N.Parent = P again. In that inner call N is already in the
                // list, so only parent0 is stored, and the outer call then stores it once more.
                if (value == this.parent0) return;
                if (this.parent0 != null) {
                    // remove this node from old parent’s children
                    if (this.parent0.Children.Contains(this)) this.parent0.Children.Remove(this);
                }
                // set new parent
                if ((value != null) && !value.Children.Contains(this)) value.Children.Add(this);
                this.parent0 = value;
            }
        }

        /// <summary>
        /// Vrací hodnotu uzlu
        /// </summary>
        public T Value { get; set; }
    }

    [Serializable]
    public class NonBinaryTree<T> : NonBinaryTreeNode<T> {

        public NonBinaryTree() {
        }

        public NonBinaryTree(T Value)
            : base(Value) {
            this.Value = Value;
        }

        /// <summary>
        /// Metoda serializace do XML
        /// </summary>
        /// <param name="file"></param>
        public void SaveToXml(string file) {
            // StreamWriter opened on a path overwrites an existing file. The whole tree from this
            // node down is serialized.
            using (StreamWriter writer = new StreamWriter(file)) {
                XmlSerializer serializer = new XmlSerializer(typeof(NonBinaryTree<T>));
                serializer.Serialize(writer, this);
                writer.Close();
            }
            return;
        }

        /// <summary>
        /// Metoda deserializace z XML
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static NonBinaryTree<T> FromXml(string file) {
            NonBinaryTree<T> Result = new NonBinaryTree<T>();
            using (StreamReader Reader = new StreamReader(file)) {
                XmlSerializer Serializer = new XmlSerializer(typeof(NonBinaryTree<T>));
                XmlReaderSettings settings = new XmlReaderSettings();
                // A document containing a DTD is rejected with an XmlException, and no external
                // resource is resolved.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader xmlReader = XmlReader.Create(Reader, settings)) {
                    Result = (NonBinaryTree<T>)Serializer.Deserialize(xmlReader);
                }
                Reader.Close();
            }
            return Result;
        }
    }

    /// <summary>
    /// Seznam potomku uzlu stromu
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public class NonBinaryTreeNodeList<T> : List<NonBinaryTreeNode<T>> {

        private NonBinaryTreeNode<T> parent0;

        #region Constructor
        public NonBinaryTreeNodeList() {
        }

        public NonBinaryTreeNodeList(NonBinaryTreeNode<T> Parent) {
            this.parent0 = Parent;
        }

        #endregion

        #region Add/Remove methods
        public NonBinaryTreeNode<T> Add(NonBinaryTreeNode<T> Node) {
            // Appended first, so the Parent setter this triggers finds the node already present
            // and does not add it a second time. The same setter removes the node from a previous
            // parent's list. If this list has no owner, the node ends up with a null Parent while
            // staying in the list.
            base.Add(Node);
            Node.Parent = this.parent0;
            return Node;
        }

        public void Remove(NonBinaryTreeNode<T> Node) {
            // Only removes the node from the list, and Node.Parent still points at the old owner.
            // Setting Node.Parent to null detaches it completely and also removes it from here.
            base.Remove(Node);
        }

        #endregion

        /// <summary>
        /// Add node with value to collection
        /// </summary>
        /// <param name="Value">value to add</param>
        public NonBinaryTreeNode<T> AddValue(T Value) {
            // The new node starts without a parent, and Add attaches it to this list's owner.
            return this.Add(new NonBinaryTreeNode<T>(Value));
        }

        public NonBinaryTreeNode<T> Parent {
            get {
                return this.parent0;
            }
            set {
                // Replacing the owner does not update the Parent of nodes already in the list.
                this.parent0 = value;
            }
        }
    }
}
