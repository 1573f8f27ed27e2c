using System;
using System.Xml;
using System.IO;
using System.Text;

namespace vXML
{
	/// <summary>
    /// This class represents a versioned XML descriptor of a business object.
    /// It is able to read information from an XML represented in a string,
    /// MemoryStream or inside another XmlNode object.
	/// </summary>
    /// <h4>Version number: 1.0</h4>
    /// <p />
    /// <b>Last update date: 21/10/06</b>
    /// <p />
    public partial class VXMLObjectDescriptor {
        /// <summary>
        /// Holds the last failure message only. Successful calls never clear it, so a value seen
        /// after a success may belong to an earlier call.
        /// </summary>
        private string errorDescription = null;
        /// <summary>
        /// Null whenever construction or a load failed. AddTag, AddNode and AddNodes rebuild an
        /// empty root in that case; every other member fails or returns null instead.
        /// </summary>
        private XmlDocument info;
		/// <summary>
		/// Used as the element name when AddTag, AddNode or AddNodes rebuild a missing document.
		/// The three-argument constructor takes its own rootName parameter and never writes this
		/// field, so a root rebuilt later gets this name, not the one passed to that constructor.
		/// </summary>
		private string rootName = "OBJ_DATA";

		/// <summary>
		/// Constructor
        /// Initializes a new instance of the VXMLObjectDescriptor class with the specified
        /// root node name and root node attributes lists
		/// </summary>
		/// <param name="rootName">Root node name</param>
		/// <param name="attributesName">Root node attributes names</param>
		/// <param name="attributesValue">Root node attributes values</param>
        /// <returns></returns>
        public VXMLObjectDescriptor(string rootName,string[] attributesName, string[] attributesValue) {
            // If either array is null, no document is created. The descriptor starts with info
            // null and this message.
            if ((attributesName == null)||(attributesValue == null)) {
                this.info = null;
				this.errorDescription = "Empty attributes";
                return;
            }
            // The names and values are paired by index, so both arrays must have the same length.
            // A length mismatch leaves no document at all; it is not a partial one.
            if (attributesName.Length == attributesValue.Length) {
                try {
                    this.info = new XmlDocument();
                    XmlElement rootEl = this.info.CreateElement(rootName); // create XML root element
                    for (int i = 0; i < attributesName.Length; i++) {
                        // A pair whose name or value is null, empty or whitespace only is skipped
                        // without any error. For example, {"a",""} with {"1","2"} sets only a="1".
                        if ((attributesName[i] != null)&&(!"".Equals(attributesName[i].Trim()))&&
                            (attributesValue[i] != null)&&(!"".Equals(attributesValue[i].Trim()))) {
                                // SetAttribute replaces the value if the name repeats, so with
                                // duplicate names the last pair wins.
                                rootEl.SetAttribute(attributesName[i], attributesValue[i]);
                        }   
                    }
                    // The root is attached only after all attributes are set. An invalid root or
                    // attribute name throws first, so the catch below leaves info null rather than
                    // a half-built document.
                    this.info.AppendChild(rootEl);
                }
                catch (Exception ex) {
                    this.info = null;
                    this.errorDescription = ex.Message;
                }
            }
            else {
                this.info = null;
                this.errorDescription = "Incoerent attributes name and value";
            }
        }

		/// <summary>
        /// Constructs a new instance of the VXMLObjectDescriptor class with the specified
        /// root node name and one root node attribute
		/// </summary>
		/// <param name="rootName">Root node name</param>
		/// <param name="attributeName">Root node attribute name</param>
		/// <param name="attributeValue">Root node attribute value</param>
        /// <returns></returns>
		public VXMLObjectDescriptor(string rootName, string attributeName, string attributeValue)
			: this (rootName, new string[] { attributeName }, new string[] { attributeValue }) {
		}

		/// <summary>
		/// Constructor
        /// Initializes a new instance of the VXMLObjectDescriptor class
		/// </summary>
        /// <returns></returns>
		public VXMLObjectDescriptor() : this ("OBJ_DATA","","") {
		}

		/// <summary>
        /// Constructs a new instance of the VXMLObjectDescriptor class with the specified
        /// root node name
		/// </summary>
		/// <param name="rootName">Root node name</param>
        /// <returns></returns>
		public VXMLObjectDescriptor(string rootName) : this (rootName,"","") {
		}

		/// <summary>
        /// Low level function to add an XMl leaf in the end of the object descriptor
		/// </summary>
		/// <param name="tagName">Name of the new tag</param>
        /// <param name="tagValue">Value of the new tag</param>
		/// <param name="attributesName">Tag attribute list</param>
		/// <param name="attributesValue">Tag attribute values</param>
		/// <param name="useCDATA">True: use CDATA section; False: store value as simple string</param>
        /// <returns>True if successful or false otherwise</returns>
        /// <example>
		/// The following example uses the AddTag method
		/// and the ToString function.
        /// 
        /// <code>
        /// using System;
        /// using vXML;
        /// 
        /// static class TestVXML {
        ///     static void Main() {
        ///         VXMLObjectDescriptor b = new VXMLObjectDescriptor();
        ///         string[] attributesName = {"version", "type"};
        ///         string[] attributesValue = {"4.05", "committed"};
        ///         string[] attributesName1 = {"type"};
        ///         string[] attributesValue1 = {"string"};
        /// 
        ///         Console.WriteLine(".....Constructing the object: MyObject" +
        ///             " as VXML Object descriptor......");
        ///         Console.WriteLine(" + property: Name <= Tom");
        ///         Console.WriteLine(" + property: Surname <= Smith");
        ///         Console.WriteLine(" + property: Age <= 25");
        ///         Console.WriteLine(" + property: Name <= Fred");
        ///         Console.WriteLine(" + property: Surname <= Smith");
        ///         Console.WriteLine(" + property: Age <= 10");
        /// 
        ///         if (b.AddTag("Name", "Tom", attributesName1, attributesValue1, false)==false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTag("Surname","Smith", false)==false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTag("Age", "25", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        /// 
        ///         if (b.AddTag("REL", "", attributesName, attributesValue, false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTagTo("Name", "Fred", attributesName1, attributesValue1,
        ///             "REL", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTagTo("Surname", "Smith", "REL", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTagTo("Age", "10", "REL", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        /// 
        ///         if (b.SetTagAttribute("REL","version","4.05") == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         Console.WriteLine("Constucted object descriptor:");
        ///         Console.WriteLine(b.ToString());
        ///     }
        /// }
        /// 
        /// NOTE* This code has been tested with the .NET framewrok v 2.0
        /// </code>
        /// 
        /// <p />
        /// The code above returns:
        /// <p />
        /// .....Constructing the object: MyObject as VXML Object descriptor......
        /// <p />
        /// + property: Name <= Tom
        /// <p />
        /// + property: Surname <= Smith
        /// <p />
        /// + property: Age <= 25
        /// <p />
        /// + property: Name <= Fred
        /// <p />
        /// + property: Surname <= Smith
        /// <p />
        /// + property: Age <= 10
        /// <p />
        /// Constucted object descriptor:
        /// <p />
        /// &lt;OBJ_DATA&gt;&lt;Name type=\"string\"&gt;Tom&lt;/Name&gt;
        /// &lt;Surname&gt;Smith&lt;/Surname&gt;
        /// &lt;Age&gt;25&lt;/Age&gt;
        /// &lt;REL version="4.05" type="committed"&gt;
        /// &lt;Name type="string"&gt;Fred&lt;/Name&gt;
        /// &lt;Surname&gt;Smith&lt;/Surname&gt;&lt;Age&gt;10&lt;/Age&gt;
        /// &lt;/REL&gt;&lt;/OBJ_DATA&gt;
        /// </example>
        public bool AddTag(string tagName, string tagValue, string[] attributesName, String[] attributesValue,
            bool useCDATA) {
            // This is a lazy rebuild. A descriptor whose constructor failed still accepts tags,
            // under a fresh root named after the rootName field and without the constructor's
            // attributes.
            if (info == null) {
                try {
                    this.info = new XmlDocument();
                    XmlElement rootEl = this.info.CreateElement(rootName); // Create here the root
                    this.info.AppendChild(rootEl);
                }
                catch (Exception ex) {
                    this.info = null;
                    errorDescription = ex.Message;
                    return false;
                }                
            }
            try {
                // The text node is always created but is attached only when useCDATA is false.
                XmlText tagValueText = info.CreateTextNode(tagValue);
                XmlElement tagNameEl = info.CreateElement(tagName);
                if (useCDATA) {
                    // A CDATA section keeps markup characters unescaped in the output. For
                    // example, "a<b" is written as <![CDATA[a<b]]> instead of a&lt;b.
                    XmlCDataSection cdata = info.CreateCDataSection(tagValue);
                    tagNameEl.AppendChild(cdata);
                    cdata = null;
                }
                else {
                    tagNameEl.AppendChild(tagValueText);
                }
                // If the arrays are null or differ in length, all attributes are dropped, but the
                // tag itself is still added. Unlike the constructor, this is not treated as an
                // error.
                if ((attributesName != null) && (attributesValue != null) &&
                    (attributesName.Length == attributesValue.Length)) {
                        for (int j = 0; j < attributesName.Length; j++) {
                            if ((attributesName[j] != null) && (!"".Equals(attributesName[j].Trim())) &&
                                (attributesValue[j] != null) && (!"".Equals(attributesValue[j].Trim()))) {
                                tagNameEl.SetAttribute(attributesName[j], attributesValue[j]);
                            }
                        }
                }
                // The new leaf always goes to the end of the root's direct children, whatever tags
                // already exist. Repeated names give repeated sibling elements.
                info.DocumentElement.AppendChild(tagNameEl);
                tagValueText = null;
                tagNameEl = null;
            }
            catch (Exception ex) {
                errorDescription = ex.Message;
                return false;
            }
            return true;
        }

		/// <summary>
        /// Attaches a leaf with a single attribute just at the end
        /// of the object descriptor
		/// </summary>
		/// <param name="tagName">Name of the new tag</param>
		/// <param name="tagValue">Value of the new tag</param>
		/// <param name="attributeName">Tag attribute list</param>
		/// <param name="attributeValue">Tag attribute values</param>
		/// <param name="useCDATA">True: use CDATA section; False: store value as simple string</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool AddTag(string tagName, string tagValue, string attributeName, String attributeValue,
            bool useCDATA) {
            // Each value is wrapped in a one-element array. A null or blank name or value is then
            // filtered out below, which leaves a tag with no attribute.
            return this.AddTag(tagName, tagValue, new string[] {attributeName}, new string[] {attributeValue},
                useCDATA);
        }

		/// <summary>
        /// Attaches a leaf without attributes just at the end
        /// of the object descriptor
		/// </summary>
		/// <param name="tagName">Name of the new tag</param>
		/// <param name="tagValue">Value of the new tag</param>
		/// <param name="useCDATA">True: use CDATA section; False: store value as simple string</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool AddTag(string tagName, string tagValue, bool useCDATA) {
            // The {""} pair never passes the blank-name filter, so this overload adds no
            // attributes.
            return this.AddTag(tagName, tagValue, new string[] {""}, new string[] {""}, useCDATA);
        }

		/// <summary>
        /// Attaches a leaf whose value is not stored in CDATA section just at the end
        /// of the object descriptor
		/// </summary>
		/// <param name="tagName">Name of the new tag</param>
        /// <param name="tagValue">Value of the new tag</param>
		/// <returns>True if successful or false otherwise</returns>
        public bool AddTag(string tagName, string tagValue) {
            return this.AddTag(tagName, tagValue, false);
        }

		/// <summary>
        /// Attaches a leaf at the beginning of each node with the specified name
		/// </summary>
		/// <param name="tagName">Name of the new tag</param>
		/// <param name="tagValue">Value of the new tag</param>
		/// <param name="attributesName">Tag attribute list</param>
		/// <param name="attributesValue">Tag attribute values</param>
		/// <param name="nodeName">Name of the node in which we want to store node</param>
		/// <param name="useCDATA">True: use CDATA section; False: store value as simple string</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool AddTagTo(string tagName, string tagValue, string[] attributesName, String[] attributesValue, 
            string nodeName, bool useCDATA) {
            // Unlike AddTag, this method does not rebuild a missing document. It fails instead.
            if (info == null) {
                this.errorDescription = "No XML document";
                return false;
            }
            XmlNodeList nodesList;

            try {
                // GetElementsByTagName matches at any depth, including the root itself, so every
                // element with this name receives its own new leaf. If nothing matches, nothing is
                // added and the method still returns true.
                nodesList = info.GetElementsByTagName(nodeName);
                for (int i = 0; i < nodesList.Count; i++) {
                    XmlNode node = nodesList.Item(i);
                    XmlText tagValueText = info.CreateTextNode(tagValue);
                    XmlElement tagNameEl = info.CreateElement(tagName);                    
                    if (useCDATA) {
                        XmlCDataSection cdata = info.CreateCDataSection(tagValue);
                        tagNameEl.AppendChild(cdata);   
                        cdata = null;
                    }
                    else {
                        tagNameEl.AppendChild(tagValueText);   
                    }
                    if ((attributesName != null) && (attributesValue != null) &&
                        (attributesName.Length == attributesValue.Length)) {
                            for (int k = 0; k < attributesName.Length; k++) {
                                if ((attributesName[k] != null) && (!"".Equals(attributesName[k].Trim())) &&
                                    (attributesValue[k] != null) && (!"".Equals(attributesValue[k].Trim()))) {
                                    tagNameEl.SetAttribute(attributesName[k], attributesValue[k]);
                                }
                            }
                    }
		            // The leaf becomes the first child of the matched node. If the node is empty,
		            // FirstChild is null and InsertBefore then appends.
		            node.InsertBefore(tagNameEl, node.FirstChild);
		            if (node.ParentNode == info.DocumentElement) {
		                info.DocumentElement.InsertBefore(node, nodesList.Item(i));
		            }
                    node = null;
                    tagValueText = null;
                    tagNameEl = null;
                }
                nodesList = null;
            }
            catch (Exception ex) {
                errorDescription = ex.Message;
                return false;
            }
            return true;
        }

		/// <summary>
        /// Attaches a leaf with a single attribute at the beginning of each node with the specified name
		/// </summary>
		/// <param name="tagName">Name of the new tag</param>
		/// <param name="tagValue">Value of the new tag</param>
		/// <param name="attributeName">Tag attribute list</param>
		/// <param name="attributeValue">Tag attribute values</param>
		/// <param name="nodeName">Name of the node in which we want to store node</param>
		/// <param name="useCDATA">True: use CDATA section; False: store value as simple string</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool AddTagTo(string tagName, string tagValue, string attributeName, String attributeValue, 
            string nodeName, bool useCDATA) {
            return this.AddTagTo(tagName, tagValue, new string[] {attributeName}, new string[] {attributeValue},
                nodeName, useCDATA);
        }

		/// <summary>
        /// Attaches a leaf without attributes at the beginning of each node with the specified name
		/// </summary>
		/// <param name="tagName">Name of the new tag</param>
		/// <param name="tagValue">Value of the new tag</param>
		/// <param name="nodeName">Name of the node in which we want to store node</param>
		/// <param name="useCDATA">True: use CDATA section; False: store value as simple string</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool AddTagTo(string tagName, string tagValue, string nodeName, bool useCDATA) {
            return this.AddTagTo(tagName, tagValue, new string[] {""}, new string[] {""}, nodeName, useCDATA);
        }

		/// <summary>
        /// Attaches a leaf whose value is not stored in CDATA section at the beginning of each node
        /// with the specified name
		/// </summary>
		/// <param name="tagName">Name of the new tag</param>
        /// <param name="tagValue">Value of the new tag</param>
		/// <param name="nodeName">Name of the node in which we want to store node</param>
		/// <returns>True if successful or false otherwise</returns>
        public bool AddTagTo(string tagName, string tagValue, string nodeName) {
            return AddTagTo(tagName, tagValue, nodeName, false);
        }
		
		/// <summary>
        /// Clones a node from a XmlNode object to another and then it inserts the cloned node above 
        /// the first child of a specified XmlNode node
		/// </summary>
		/// <param name="child">The node reference which we must clone</param>
		/// <param name="nodeName">Node name where we must insert the child node</param>
		/// <returns>True if successful or false otherwise</returns>
        public bool AddNodeTo(XmlNode child, String nodeName) {
            if (info == null) {
                this.errorDescription = "No XML document";
                return false;
            }
            XmlNodeList nodesList;
            
            try {
                nodesList = info.GetElementsByTagName(nodeName);
                for (int i = 0; i < nodesList.Count; i++) {
                    XmlNode node = nodesList.Item(i);
                    // ImportNode with deep=true makes a separate full copy for each match. The
                    // child may belong to another document, and it is never moved or changed.
                    XmlNode cloneChild = info.ImportNode(child, true);
		            // The copy becomes the first child of each matched node.
		            node.InsertBefore(cloneChild, node.FirstChild);		            
		            if (node.ParentNode == info.DocumentElement) {
		                info.DocumentElement.InsertBefore(node, nodesList.Item(i));
		            }
                    node = null;
                    cloneChild = null;
                }
                nodesList = null;
            }
            catch (Exception ex) {
                errorDescription = ex.Message;
                return false;
            }
            return true;
        }

		/// <summary>
		/// Attaches a node to the end of the object descriptor
		/// </summary>
		/// <param name="node">A specified XmlNode reference to attach to the object descriptor</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool AddNode(XmlNode node) {
            if (info == null) {
                try {
                    this.info = new XmlDocument();
                    XmlElement rootEl = this.info.CreateElement(rootName); // create XML root element
                    this.info.AppendChild(rootEl);
                }
                catch (Exception ex) {
                    this.info = null;
                    errorDescription = ex.Message;
                    return false;
                }                
            }
            try {
                // The node is imported as a deep copy. The caller's node stays in its own
                // document, and later changes to it are not reflected here.
                XmlNode imported = info.ImportNode(node, true);
                info.DocumentElement.AppendChild(imported);
                imported = null;
            }
            catch (Exception ex) {
                errorDescription = ex.Message;
                return false;
            }
            return true;
        }

		/// <summary>
		/// Attaches a nodes list to the end of the object descriptor
		/// </summary>
		/// <param name="nodeList">A specified XmlNodeList reference to attach to the object descriptor</param>
		/// <returns>True if successful or false otherwise</returns>
        public bool AddNodes(XmlNodeList nodeList) {
            if (info == null) {
                try {
                    this.info = new XmlDocument();
                    XmlElement rootEl = this.info.CreateElement(rootName); // create XML root element
                    this.info.AppendChild(rootEl);
                }
                catch (Exception ex) {
                    this.info = null;
                    errorDescription = ex.Message;
                    return false;
                }                
            }
            try {
                // A null list throws inside the try and returns false. If an import fails partway,
                // the nodes already appended stay in place.
                int total = nodeList.Count;
                for (int i = 0; i < total; i++) {
                    XmlNode imported = info.ImportNode(nodeList.Item(i), true);
			        info.DocumentElement.AppendChild(imported);
                    imported = null;
                }
            }
            catch (Exception ex) {
                errorDescription = ex.Message;
                return false;
            }
            return true;
        }

		/// <summary>
        /// Removes the instances of the node from the object descriptor
		/// </summary>
		/// <param name="nodeName">Name of the node to be removed</param>
		/// <returns>True if successful or false otherwise</returns>
        /// <example>
		/// The following example uses the RemoveNode method
		/// and the ToString function.
        /// 
        /// <code>
        /// using System;
        /// using vXML;
        /// 
        /// static class TestVXML {
        ///     static void Main() {
        ///         VXMLObjectDescriptor b = new VXMLObjectDescriptor();
        ///         Console.WriteLine(".....Constructing the object: MyObject as VXML Object descriptor......");
        ///         Console.WriteLine(" + property: Name <= Tom");
        ///         Console.WriteLine(" + property: Surname <= Smith");
        ///         Console.WriteLine(" + property: Age <= 25");        
        /// 
        ///         if (b.AddTag("Name", "Tom", false)==false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTag("Surname","Smith", false)==false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTag("Age", "25", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        /// 
        ///         if (b.AddTag("REL", "", false)==false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         Console.WriteLine("Constructed object descriptor:");
        ///         Console.WriteLine(b.ToString());
        /// 
        ///         if (b.RemoveNode("Surname") == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         Console.WriteLine("Removed node \"Surname\" object descriptor:");
        ///         Console.WriteLine(b.ToString());
        ///     }
        /// }
        /// 
        /// NOTE* This code has been tested with the .NET framewrok v 2.0
        /// </code>
        /// 
        /// <p />
        /// The code above returns:
        /// <p />
        /// .....Constructing the object: MyObject as VXML Object descriptor......
        /// <p />
        /// + property: Name <= Tom
        /// <p />
        /// + property: Surname <= Smith
        /// <p />
        /// + property: Age <= 25
        /// <p />
        /// Constructed object descriptor:
        /// <p />
        /// &lt;OBJ_DATA&gt;&lt;Name&gt;Tom&lt;/Name&gt;
        /// &lt;Surname&gt;Smith&lt;/Surname&gt;
        /// &lt;Age&gt;25&lt;/Age&gt;
        /// &lt;REL/&gt;&lt;/OBJ_DATA&gt;
        /// <p />
        /// Removed node "Surname" object descriptor:
        /// <p />
        /// &lt;OBJ_DATA&gt;&lt;Name&gt;Tom&lt;/Name&gt;
        /// &lt;Age&gt;25&lt;/Age&gt;
        /// &lt;REL/&gt;&lt;/OBJ_DATA&gt;
        /// </example>
        public bool RemoveNode(String nodeName) {
            // A null name counts as nothing to remove and returns success.
            if (nodeName == null) {
                return true;
            }
            // Matches are found at any depth, but RemoveChild is called only on the root. A match
            // that is not a direct child of the root throws and makes the method return false, and
            // any nodes removed before it stay removed.
            XmlNodeList nodesList = this.GetXmlNodes(nodeName);
            if (nodesList.Count == 0) {
                return true;
            }
            try {
                for (int i = nodesList.Count - 1; i >= 0; i--) {
                    info.DocumentElement.RemoveChild(nodesList[i]);
                }
            }
            catch {
                // This catch does not set errorDescription.
                return false;
            }
            return true;
        }

		/// <summary>
		/// Gets the leaf value
		/// </summary>
		/// <param name="tagName">Leaf name</param>
        /// <returns>The string that represents the value of a selected leaf</returns>
        public string GetTagValue(string tagName) {
            if (info == null) {
                this.errorDescription = "No XML document";
                return null;
            }
            // Only the first match in document order is read, at any depth.
            XmlNodeList nodesList = info.GetElementsByTagName(tagName);
            if ((nodesList == null) || (nodesList.Count == 0)) {
                this.errorDescription = "No element";
                return null;
            }
            try {
                if (nodesList.Item(0).ChildNodes != null) {
                    // here we look at for a CDATA section or simple value
                    for (int i = 0; i < nodesList.Item(0).ChildNodes.Count; i++) {
                        // The first text or CDATA child wins. For <Name>Tom</Name> this returns
                        // "Tom", and the value is returned unescaped.
                        if ((nodesList.Item(0).ChildNodes[i].NodeType == XmlNodeType.CDATA)||
                            (nodesList.Item(0).ChildNodes[i].NodeType == XmlNodeType.Text)) {
                            return nodesList.Item(0).ChildNodes[i].Value; 
                        }
                    }
                    // This is reached when the element has no text or CDATA child. An element with
                    // only child elements returns their markup, for example "<Name>Fred</Name>",
                    // and an empty element returns "".
                    return nodesList.Item(0).InnerXml;
                }
                return null;
            }
            catch (Exception ex) {
                errorDescription = ex.Message;
                return null;
            }
        }

		/// <summary>
        /// Gets a list of nodes contained in the specified XML node
		/// </summary>
		/// <param name="nodeName">Name of the node containing other nodes</param>
		/// <returns>An XmlNodeList containing XML nodes contained in the specified object</returns>
        public XmlNodeList GetXmlNodes(string nodeName) {
            if (info == null) {
                this.errorDescription = "No XML document";
                return null;
            }
            // The returned list is live. Adding or removing matching elements later changes its
            // contents and Count.
            return info.GetElementsByTagName(nodeName);
        }

		/// <summary>
        /// Gets a list of nodes contained in the object descriptor
		/// </summary>
        /// <returns>An XmlNodeList containing XML nodes contained in the object descriptor</returns>
        public XmlNodeList GetXmlNodes() {
            if (info == null) {
                this.errorDescription = "No XML document";
                return null;
            }
            // This list holds the root's direct children of every node type, not only elements.
            return info.DocumentElement.ChildNodes;
        }

		/// <summary>
		/// Retrieves the node at the i-th position in the internal list of child nodes
		/// </summary>
		/// <param name="i">Index</param>
		/// <returns>The node at the i-th position in the internal list of child nodesif exists or null otherwise</returns>
        public XmlNode this[int i] {
            get {
                if (info == null) {
                    this.errorDescription = "No XML document";
                    return null;
                }
                XmlNodeList nodesList = info.DocumentElement.ChildNodes;
                // Only the upper bound is checked. An index at or past Count gives null.
                if (i < nodesList.Count) return nodesList[i];
                return null;
            }
        }

		/// <summary>
        /// Gets the number of child nodes in the XML object descriptor
		/// </summary>
        /// <returns>An integer representing the number of child nodes in the XML object descriptor</returns>
        public int Count {
            get {
                if (info == null) {
                    this.errorDescription = "No XML document";
                    // -1 is used both for "no document" and for "empty root", so this never
                    // returns 0. Check GetErrorDescription to tell the two cases apart.
                    return -1;
                }
                XmlNodeList nodesList = info.DocumentElement.ChildNodes;
                if (nodesList.Count > 0) return nodesList.Count;
                return -1;
            }
        }

		/// <summary>
		/// Sets the value of a node as specified
		/// </summary>
		/// <param name="tagName">Leaf name</param>
		/// <param name="tagValue">Value of the leaf</param>
		/// <param name="useCDATA">True: use CDATA section; False: store value as simple string</param>
		/// <returns>True if successful or false otherwise</returns>
        /// <example>
		/// The following example uses the SetTagValue method
		/// and the ToString function.
        /// 
        /// <code>
        /// using System;
        /// using vXML;
        /// 
        /// static class TestVXML {
        ///     static void Main() {
        ///         VXMLObjectDescriptor b = new VXMLObjectDescriptor();
        ///         string[] attributesName = {"version", "type"};
        ///         string[] attributesValue = {"4.05", "committed"};
        ///         string[] attributesName1 = {"type"};
        ///         string[] attributesValue1 = {"string"};
        /// 
        ///         Console.WriteLine(".....Constructing the object: MyObject as VXML Object descriptor......");
        ///         Console.WriteLine(" + property: Name <= Tom");
        ///         Console.WriteLine(" + property: Surname <= Smith");
        ///         Console.WriteLine(" + property: Age <= 25");
        ///         Console.WriteLine(" + property: Name <= Fred");
        ///         Console.WriteLine(" + property: Surname <= Smith");
        ///         Console.WriteLine(" + property: Age <= 10");
        /// 
        ///         if (b.AddTag("Name", "Tom", attributesName1, attributesValue1, false)==false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTag("Surname","Smith", false)==false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTag("Age", "25", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        /// 
        ///         if (b.AddTag("REL", "", attributesName, attributesValue, false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTagTo("Name", "Fred", attributesName1, attributesValue1, 
        ///                    "REL", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTagTo("Surname", "Smith", "REL", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.AddTagTo("Age", "10", "REL", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        /// 
        ///         if (b.SetTagAttribute("REL", "version", "4.05") == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         Console.WriteLine("Constructed object descriptor:");
        ///         Console.WriteLine(b.ToString());
        /// 
        ///         if (b.SetTagValue("Name", "Tom", false)==false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.SetTagValue("Surname", "Smith", false)==false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.SetTagValue("Age", "25", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        ///         if (b.SetTagValue("Fred", "", false) == false) {
        ///             Console.WriteLine(b.GetErrorDescription());
        ///         }
        /// 
        ///         Console.WriteLine("Updated object descriptor:");
        ///         Console.WriteLine(b.ToString());
        ///     }
        /// }
        /// 
        /// NOTE* This code has been tested with the .NET framewrok v 2.0
        /// </code>
        /// 
        /// <p />
        /// The code above returns:
        /// <p />
        /// .....Constructing the object: MyObject as VXML Object descriptor......
        /// <p />
        /// + property: Name <= Tom
        /// <p />
        /// + property: Surname <= Smith
        /// <p />
        /// + property: Age <= 25
        /// <p />
        /// + property: Name <= Fred
        /// <p />
        /// + property: Surname <= Smith
        /// <p />
        /// + property: Age <= 10
        /// <p />
        /// Constructed object descriptor:
        /// <p />
        /// &lt;OBJ_DATA&gt;&lt;Name type="string"&gt;Tom&lt;/Name&gt;
        /// &lt;Surname&gt;Smith&lt;/Surname&gt;
        /// &lt;Age&gt;25&lt;/Age&gt;
        /// &lt;REL version="4.05" type="committed"&gt;
        /// &lt;Name type="string"&gt;Fred&lt;/Name&gt;
        /// &lt;Surname&gt;Smith&lt;/Surname&gt;&lt;Age&gt;10&lt;/Age&gt;
        /// &lt;/REL&gt;&lt;/OBJ_DATA&gt;
        /// <p />
        /// Updated object descriptor:
        /// <p />
        /// &lt;OBJ_DATA&gt;&lt;Name&gt;Tom&lt;/Name&gt;
        /// &lt;Surname&gt;Smith&lt;/Surname&gt;
        /// &lt;Age&gt;25&lt;/Age&gt;
        /// &lt;REL version="4.05" type="committed"&gt;
        /// &lt;Name type="string"&gt;Fred&lt;/Name&gt;
        /// &lt;Surname&gt;Smith&lt;/Surname&gt;&lt;Age&gt;10&lt;/Age&gt;
        /// &lt;/REL&gt;&lt;/OBJ_DATA&gt;
        /// </example>
        public bool SetTagValue(string tagName, string tagValue, bool useCDATA) {
            if (info == null) {
                this.errorDescription = "No XML document";
                return false;
            }
            try {
                // Only the first matching element in document order is updated. If there is no
                // match, a new leaf is appended at the end of the root instead.
                if ((info.GetElementsByTagName(tagName) != null)&&(info.GetElementsByTagName(tagName).Count != 0)) {
                    // This element is a scratch container. Only its InnerXml is used, and it is
                    // never attached to the document.
                    XmlElement newEl = info.CreateElement(tagName);
                    if (useCDATA) {
                        XmlCDataSection cdata = info.CreateCDataSection(tagValue);
                        newEl.AppendChild(cdata);
                        cdata = null;
                    }
                    else {
                        XmlText text = info.CreateTextNode(tagValue);
                        newEl.AppendChild(text);
                        text = null;
                    }
                    string oldXmlData = "";
                    // here we verify if there are not child nodes in the target node
                    if (info.GetElementsByTagName(tagName)[0].HasChildNodes) {
                        XmlNodeList childNodes = info.GetElementsByTagName(tagName)[0].ChildNodes;
                        // Children with a null Value are kept, for example child elements. Text,
                        // CDATA, comments and other valued nodes are dropped, which is how the old
                        // value is replaced.
                        foreach (XmlNode child in childNodes) {
                            // here we don't consider text or CDATA nodes
                            if (child.Value == null) oldXmlData += child.OuterXml;
                        } 
                    }
                    // The new value goes before any kept child elements. The target's attributes
                    // are untouched because only its content is replaced. For example, <REL
                    // a="1">old<Name>F</Name></REL> with value "x" becomes <REL
                    // a="1">x<Name>F</Name></REL>.
                    info.GetElementsByTagName(tagName)[0].InnerXml = newEl.InnerXml + oldXmlData;
                    newEl = null;
                    return true;
                }
                // AddTag adds no attributes here.
                return AddTag(tagName, tagValue, useCDATA);
            }
            catch (Exception ex) {
                errorDescription = ex.Message;
                return false;
            }
        }

		/// <summary>
        /// Sets the value of a leaf as simple string as specified
		/// </summary>
		/// <param name="tagName">Leaf name</param>
        /// <param name="tagValue">Value of the leaf</param>
		/// <returns>True if successful or false otherwise</returns>
        public bool SetTagValue(string tagName, string tagValue) {
            return SetTagValue(tagName, tagValue, false);
        }

		/// <summary>
        /// Sets the attributes of a node as indicated in the attributes list
		/// </summary>
		/// <param name="tagName">Leaf name</param>
		/// <param name="attributesName">Attributes name</param>
		/// <param name="attributesValue">Attributes value</param>
		/// <returns>True if successful or false otherwise</returns>
        public bool SetTagAttributes(string tagName, string[] attributesName, string[] attributesValue) {
            if (info == null) {
                this.errorDescription = "No XML document";
                return false;
            }
            // The arrays must be non-null and the same length. Otherwise nothing is set and the
            // method returns "Invalid attributes".
            if ((attributesName != null) && (attributesValue != null) &&
                (attributesName.Length == attributesValue.Length) &&
                (info.GetElementsByTagName(tagName)!=null)) {
                    if (info.GetElementsByTagName(tagName).Count != 0) {
                        // Only the first matching element in document order is changed.
                        for (int i = 0; i < attributesName.Length; i++) {
                            // Blank or null names and values are skipped without an error, as in
                            // the other attribute loops.
                            if ((attributesName[i] != null) && (!"".Equals(attributesName[i].Trim())) &&
                                (attributesValue[i] != null) && (!"".Equals(attributesValue[i].Trim()))) {
                                    // A failure on one attribute, such as an invalid name, is
                                    // swallowed. The loop continues and the method still returns
                                    // true.
                                    try {
                                        XmlAttribute att = info.CreateAttribute(attributesName[i]);
                                        att.Value = attributesValue[i];
                                        // Appending an attribute whose name already exists
                                        // replaces the old one, so this both adds and updates.
                                        info.GetElementsByTagName(tagName)[0].Attributes.Append(att);
                                        att = null;
                                    }
                                    catch {
                                    }
                            }
                        }
                    }
                    else {
                        this.errorDescription = "No element";
                        return false;
                    }
            }
            else {
                this.errorDescription = "Invalid attributes";
                return false;
            }
            return true;
        }

		/// <summary>
		/// Sets the attribute of a node as specified
		/// </summary>
		/// <param name="tagName">Leaf name</param>
		/// <param name="attributesName">Attribute name</param>
		/// <param name="attributesValue">Attribute value</param>
		/// <returns>True if successful or false otherwise</returns>
        public bool SetTagAttribute(string tagName, string attributesName, string attributesValue) {
            return this.SetTagAttributes(tagName, new string[] {attributesName}, new string[] {attributesValue});
        }

		/// <summary>
        /// Returns the list of attributes associated with the specified element node
		/// </summary>
		/// <param name="nodeName">The XML node name</param>
		/// <returns>
        /// XmlAttributeCollection containing the attributes of this node or the error 
        /// description is set accordingly.
        /// </returns>
        public XmlAttributeCollection GetNodeAttributes(string nodeName) {
            if (this.info == null) {
                this.errorDescription = "No XML document";
                return null;
            }
            if ((this.info.GetElementsByTagName(nodeName) != null)&&(info.GetElementsByTagName(nodeName).Count > 0)) {
                // Attributes of the first match only. The collection is live, so edits to it
                // change the document directly.
                return this.info.GetElementsByTagName(nodeName)[0].Attributes;
            }
            this.errorDescription = "No element";
            return null;
        }

        /// <summary>
        /// Sets the internal root node name of the XML object descriptor
        /// </summary>
        /// <param name="name">New name of the root node</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool SetRootName(string name) {
            if (info == null) {
                this.errorDescription = "No XML document";
                return false;
            }
            try {
                // Only the content is carried over. The new root is created bare, so the old
                // root's attributes are lost.
                string tmp = this.info.DocumentElement.InnerXml;
                // ReplaceChild keeps the root in the same place among the document's top-level
                // nodes, such as a declaration.
                this.info.ReplaceChild
                    (this.info.CreateNode(XmlNodeType.Element, name, null), this.info.DocumentElement);
                // The content is re-parsed into the new root. This is why the new name must be a
                // valid element name before tmp can be restored.
                this.info.DocumentElement.InnerXml = tmp;
                this.rootName = name;
            }
            catch {
                // This catch does not set errorDescription. If the replacement already happened,
                // the document keeps the new, empty root.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the internal XML in a new XmlNode data container deleting all the old data
        /// </summary>
        /// <param name="data">New XML data to replace the old one</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool LoadDataFromXML(XmlNode data) {
            // A null node returns false without setting errorDescription.
            if (data == null) return false;
            if (info == null) {
                info = new XmlDocument();
            }
            // The old data is cleared before the import is tried, so a failed load leaves an empty
            // document rather than the previous data.
            info.RemoveAll();
            try {
                // The node is deep-copied into this document, so the caller's node is not moved.
                // Importing a whole XmlDocument node throws and ends up in the catch.
                XmlNode imported = info.ImportNode(data,true);
                if (imported != null) {
                    info.AppendChild(imported); // Importing document from node as root element 
                }
                else {
                    this.errorDescription = "Invalid XML data";
                    return false;
                }
                // The imported node becomes the only top-level node, so its name becomes the new
                // root name.
                rootName = info.FirstChild.Name;
            }
            catch (Exception ex) {
                this.errorDescription = ex.Message;
                return false;   
            }
            return true;
        }

        /// <summary>
        /// Clears the new internal XML container deleting all old data and loads the XML from a 
        /// string setting the name of the root node as specified (but it is not necessary)
        /// </summary>
        /// <param name="rootName">The specified root node name</param>
        /// <param name="innerXml">The new data source in a string</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool LoadDataFromString(string rootName, string innerXml) {
            if (info == null) {
                info = new XmlDocument();
            }
            // An empty string is rejected before clearing, so the old data survives. No error
            // message is set.
            if ("".Equals(innerXml)) return false;
            // Past this point any failure leaves the document emptied.
            info.RemoveAll();
            try {
                XmlNode rootNode = null;
                // With a non-blank root name, the loaded XML is always wrapped inside a new root
                // of that name. It never replaces that root.
                if ((rootName != null)&&(!"".Equals(rootName.Trim()))) {
                    rootNode = info.CreateNode(XmlNodeType.Element,rootName, null);
                    try {
                        XmlDocument doc = new XmlDocument();
                        // A null resolver stops external DTDs and entities from being fetched
                        // while parsing.
                        doc.XmlResolver = null;
                        doc.LoadXml(innerXml);
                        // A well-formed document is nested whole. For example,
                        // ("OBJ","<x><y/></x>") gives <OBJ><x><y/></x></OBJ>, and any XML
                        // declaration in innerXml is dropped.
                        rootNode.InnerXml = doc.DocumentElement.OuterXml;
                        doc = null;
                    }
                    catch {
                        // If the input is not a single-rooted document, it is taken as content.
                        // For example, ("OBJ","<a/><b/>") gives <OBJ><a/><b/></OBJ>. Content that
                        // is still not well-formed throws to the outer catch.
                        rootNode.InnerXml = innerXml;
                    }
                    info.AppendChild(rootNode);
                }
                else {
                    try {
                        info.XmlResolver = null;
                        // Without a root name, the string must be a complete document, and its own
                        // root becomes the descriptor's root.
                        info.LoadXml(innerXml);
                    }
                    catch { // if there is not any root node
                        // This fallback runs only for a non-null rootName that is blank. Such a
                        // name is an invalid element name, so it also fails. With null, nothing is
                        // appended, and the read of DocumentElement below throws into the outer
                        // catch and returns false.
                        if (rootName != null) {
                            info.RemoveAll(); // empty the XMLDocument
                            rootNode = info.CreateNode(XmlNodeType.Element, rootName, null);
                            rootNode.InnerXml = innerXml;
                            info.AppendChild(rootNode); // and store XML root element and data
                        }
                    }
                }
                // The field follows whatever root was actually loaded, so AddTag rebuilds use that
                // name later.
                this.rootName = info.DocumentElement.Name;
            }
            catch (Exception ex) {
                this.errorDescription = ex.Message;
                return false;   
            }
            return true;
        }

        /// <summary>
        /// Clears the new internal XML container deleting all old data and loads the XML from a 
        /// string setting the name of the root node as ti is (actually it is not undefined)
        /// </summary>
        /// <param name="innerXml">The new data source in a string</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool LoadDataFromString(string innerXml) {
            return LoadDataFromString(null, innerXml);
        }

        /// <summary>
        /// Loads the new internal XML container with the XML data contained in the specified file
        /// deleting all old data and checking the file
        /// </summary>
        /// <param name="fileName">The path and the name of the file containing the new XML data to store</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool LoadDataFromFile(string fileName) {
            string file = fileName;
            // The path is validated and its existence checked before anything is cleared. These
            // failures keep the old data.
            if ((file == null)||(file.Trim().Length == 0)) {
                this.errorDescription = "Invalid file name";
                return false;
            }
            if (!File.Exists(file)) {
                this.errorDescription = "File doesn't exist";
                return false;
            }
            if (info == null) {
                info = new XmlDocument();
            }
            // From here on, a parse failure leaves an empty document.
            info.RemoveAll();
            try {
                //Load the File into the XMLReader
                XmlReaderSettings settings = new XmlReaderSettings();
                // CloseInput makes closing the reader also close the file it opened.
                settings.CloseInput = true;
                XmlReader xmlDataStream = XmlReader.Create(fileName, settings);
                // Finally loading the xml in the xmldocument
                info.Load(xmlDataStream);
                // The name of the first top-level node is stored here, which is not necessarily
                // the document element.
                rootName = info.FirstChild.Name;
                // The reader is closed only on success. If Load throws, it is not closed here.
                xmlDataStream.Close();
            }
            catch (Exception ex) {
                this.errorDescription = ex.Message;
                return false;   
            }
            return true;
        }

        /// <summary>
        /// Exports the internal XML object data to a file
        /// </summary>
        /// <param name="fileName">The path and the name of the file containing the new XML data to store</param>
        /// <param name="encoding">The specified Encoding object</param>
        /// <returns>True if successful or false otherwise</returns>
        public bool ExportDataToFile(string fileName, Encoding encoding) {
            string file = fileName;
            if ((file == null)||(file.Trim().Length == 0)) {
                this.errorDescription = "Invalid file name";
                return false;
            }
            try {
                // An existing file is overwritten, because append is false. The encoding given
                // here is the one Save writes into the XML declaration.
                StreamWriter outFile = new StreamWriter(file, false, encoding);
                // With no document, this throws NullReferenceException, which the catch turns into
                // false.
                this.info.Save(outFile);
                outFile.Flush();
                outFile.Close();
                outFile = null;
            }
            catch (Exception ex) {
                this.errorDescription = ex.Message;
                return false;   
            }
            return true;
        }

        /// <summary>
        /// Exports the XML object data to a MemoryStream object
        /// </summary>
        /// <param name="encoding">The specified Encoding object</param>
        /// <returns>A memory stream containing the XML data if successful or null otherwise</returns>
        public MemoryStream ExportDataToMemoryStream(Encoding encoding) {
            // The stream is always created. Only an XmlException makes the method return null, and
            // other exceptions reach the caller.
            MemoryStream memStr = new MemoryStream();
            try {
                string outputLine = "";
                TextWriter text1 = new StreamWriter(memStr, encoding);
                
                // this string begins the xml string and has the root element of your xml strin
                string rootStart = "<" + this.info.DocumentElement.Name;
                foreach (XmlAttribute rootAtt in this.info.DocumentElement.Attributes) {
                    rootStart += " " + rootAtt.OuterXml;
                }
                text1.WriteLine(rootStart + ">");
                
                // Now we generate a look for adding all the other blocks to the root node
                // Check for the child nodes
                XmlNodeList xmlNodeList = this.info.DocumentElement.ChildNodes;

                // Looping for each child nodes
                for(int counter=0; counter< xmlNodeList.Count; counter++ ) {
                    // obtain the child element
                    XmlNode node = xmlNodeList[counter];
                    // obtain the outerhtml
                    outputLine = node.OuterXml;
                    // replace with proper characters
                    outputLine = outputLine.Replace("&lt;","<");
                    // The output is built line by line instead of with Save. Each child's OuterXml
                    // is written on its own line.
                    outputLine = outputLine.Replace("&gt;",">");
                    // &amp; is undone last, so "&amp;lt;" becomes "&lt;" and not "<". A text value
                    // "a<b", serialized as "a&lt;b", is written as "a<b".
                    outputLine = outputLine.Replace("&amp;","&");
                    // write out the result
                    text1.WriteLine(outputLine);
                }

                // this ends the root node
                text1.WriteLine("</"+ this.info.DocumentElement.Name +">");

                // this command ends the document
                text1.Flush();
                // Closing the writer also closes memStr. The stream returned is closed, and its
                // bytes are reached through ToArray.
                text1.Close();
                text1 = null;
            }
            catch(XmlException exc) {
                this.errorDescription = exc.Message;
                memStr = null;
            }
            return memStr;
        }

        // ToString
		/// <summary>
		/// Provides a string representation of a VXML object descriptor
		/// </summary>
		/// <returns>The string representing the VXML object descriptor</returns>
        public new string ToString() {
            // This method uses new rather than override. A call through an object-typed reference
            // therefore runs Object.ToString and not this method.
            if (this.info != null) return this.info.OuterXml;
            return null;
        }

        // GetErrorDescription
		/// <summary>
		/// Gets the last error description in the status of the object.
		/// This function is normally called in case of errors or exceptions.
		/// </summary>
		/// <returns>The last error message in the object status</returns>
        public string GetErrorDescription() {
            return this.errorDescription;
        }

		/// <summary>
		/// Gets the element data
		/// </summary>
		/// <returns>XmlElement containing the actual XML document element or null if fails</returns>
        public XmlElement GetXmlData() {
            if (info == null) {
                return null; 
            }
            return info.DocumentElement;
        }

		/// <summary>
		/// Gets the content of the internal XML document representation
		/// </summary>
		/// <returns>XmlDocument object containing the XML object descriptor data</returns>
        public XmlDocument GetXmlDocument() {
            // This returns the internal document itself, not a copy. Any change made to it changes
            // this descriptor.
            return this.info;
        }

        /// <summary>
        /// Convenient function to get an array of tag names contained in the descriptor
        /// </summary>
        /// <returns>String array containing tag names in the object</returns>
        public string[] GetTagsList() {
            // Throws if there is no document.
            XmlNode node;
            // Extracting all the element/tag available 
            string elementTextTotal = "";
            int count1 = this.info.DocumentElement.ChildNodes.Count;
            for (int ind = 0; ind < count1; ind++) {
                // Extracting element name
                node = this.info.DocumentElement.ChildNodes[ind];
                // Only element children of the root are listed, in order of first appearance, one
                // entry per name. Repeats are detected by substring search in the accumulated
                // text.
                if ((("\n" + elementTextTotal).IndexOf("\n" + node.Name + "\n") == -1)&&(node.NodeType == XmlNodeType.Element)) {
                    elementTextTotal=elementTextTotal+node.Name+"\n";
                }
            }
            // The trailing separator is cut off before splitting. For example, "Name\nAge\n"
            // becomes {"Name","Age"}.
            if (elementTextTotal.Length == 0) return new string[0];
            elementTextTotal = elementTextTotal.Substring(0,elementTextTotal.LastIndexOf("\n"));
            return elementTextTotal.Split('\n');
        }
    }
}
