/*
 * Reads group-address listings into a CyneDex.Konnex.ImportedData collection of components, each
 * with a name, an address, a bit width and a used flag. Input comes either as tab-separated text
 * (from a file or a string) that GetImportedData parses, or as serialized XML that
 * LoadDataFromSerializedData rebuilds straight away. The parse flag links the two paths. Every
 * text loader sets it to true, so the next GetImportedData call parses the text again. A
 * successful deserialization sets it to false, so GetImportedData returns the rebuilt collection
 * unchanged.
 */
namespace WhiteHorn.Data
{
    using System;
    using System.IO;
    using System.Xml;
    using vXML;
    using CyneDex.Konnex;
    using KnxData = CyneDex.Konnex.ImportedData;

    public class OPC
    {
        /// <summary>
        /// Raw text waiting to be parsed. It is null when nothing is loaded or a file could not be
        /// read.
        /// </summary>
        private string data;
        private string projName;
        /// <summary>
        /// The collection from the latest parse or deserialization. GetSerializedData reads it.
        /// </summary>
        private KnxData knx;
        /// <summary>
        /// True means knx must be rebuilt from data. False means knx already holds deserialized
        /// components.
        /// </summary>
        private bool parse = true;

        public OPC()
        {
            this.parse = true;
            this.data = null;
        }

        /// <summary>
        /// If the file is missing or cannot be read, data stays null and a later GetImportedData
        /// returns null.
        /// </summary>
        public OPC(string file)
        {
            this.parse = true;
            if (File.Exists(file))
            {
                try
                {
                    this.data = File.ReadAllText(file);
                }
                catch
                {
                    this.data = null;
                }
            }
            else
            {
                this.data = null;
            }
        }

        public void LoadDataFromOPCString(string _data)
        {
            this.parse = true;
            this.data = _data;
        }

        // Reload data from previously genetared string: the string is a VXMLObjectDescriptor XML generated object
        public bool LoadDataFromSerializedData(string _data)
        {
            vXML.VXMLObjectDescriptor descriptor;
            XmlNodeList xmlNodes;
            vXML.VXMLObjectDescriptor _desc;
            this.parse = true;
            descriptor = new VXMLObjectDescriptor();
            // If the string cannot be loaded, data is cleared, so GetImportedData (parse is still
            // true) will return null.
            if (!descriptor.LoadDataFromString(_data))
            {
                this.data = null;
                return false;
            }
            else
            {
                xmlNodes = descriptor.GetXmlNodes("data");
                if (xmlNodes == null)
                {
                    this.data = null;
                    return false;
                }
                else
                {
                    // knx is replaced before any node is read. A failure on a later node returns
                    // false but leaves the components added so far in knx.
                    this.knx = new KnxData();
                    _desc = null;
                    foreach (XmlNode t in xmlNodes)
                    {
                        _desc = new VXMLObjectDescriptor();
                        if (!_desc.LoadDataFromXML(t))
                        {
                            this.data = null;
                            return false;
                        }
                        else
                        {
                            try
                            {
                                KnxData.COMPONENT comp;
                                // A node whose bits or used value fails to convert is skipped by
                                // the empty catch, and the loop goes on.
                                comp = new KnxData.COMPONENT(_desc.GetTagValue("name"), _desc.GetTagValue("addr"), Convert.ToInt32(_desc.GetTagValue("bits")), Convert.ToBoolean(_desc.GetTagValue("used")));
                                this.knx.Add(comp);
                            }
                            catch
                            {
                            }
                            _desc = null;
                        }
                    }
                    // Only a full pass over every node switches GetImportedData to returning knx
                    // without parsing.
                    this.parse = false;
                    return true;
                }
            }
        }

        public void LoadDataFromFile(string file)
        {
            this.parse = true;
            if (File.Exists(file))
            {
                try
                {
                    this.data = File.ReadAllText(file);
                }
                catch
                {
                    this.data = null;
                }
            }
            else
            {
                this.data = null;
            }
        }

        public KnxData GetImportedData()
        {
            string[] lines;
            string[] lx;
            string group_name;
            string group_addr;
            string group_type;
            int bits;
            int bitSeparatorAt;
            int sepGaAt;
            // This check comes first, so a deserialized collection is returned even though data is
            // null.
            if (!this.parse)
            {
                return this.knx;
            }
            if ((this.data == null) || (this.data.Trim() == ""))
            {
                return null;
            }
            lines = this.data.Split(new char[] { '\n' });
            if ((lines != null) && (lines.Length == 0))
            {
                return null;
            }
            // The first line is the project name. A blank last element, left by a trailing
            // newline, is not read.
            this.projName = lines[0];
            // knx is rebuilt on every parse, so two calls in a row give two separate collections.
            this.knx = new KnxData();
            group_name = null;
            group_addr = null;
            group_type = null;
            bits = -1;
            bitSeparatorAt = -1;
            for (int i = 1; i < lines.Length; i++)
            {
                if ((i == (lines.Length - 1)) && (lines[i].Trim() == ""))
                {
                    break;
                }
                if (i == 0x293)
                {
                    Console.WriteLine("indice: " + i);
                }
                lx = lines[i].Split(new char[] { '\t' });
                // A single line with fewer than three tab-separated fields stops the whole parse
                // with null, although knx keeps the components added before it.
                if ((lx == null) || (lx.Length < 3))
                {
                    return null;
                }
                // The group address is the text after the last '.' in the first field. A line with
                // no '.' there is skipped without a component.
                bitSeparatorAt = lx[0].LastIndexOf('.');
                if (bitSeparatorAt != -1)
                {
                    group_addr = lx[0].Substring(bitSeparatorAt + 1).Trim();
                    group_name = group_addr + " - " + lx[1].Trim();
                    bitSeparatorAt = lx[2].LastIndexOf('(');
                    if (bitSeparatorAt != -1)
                    {
                        sepGaAt = lx[2].IndexOf(' ', bitSeparatorAt);
                        if ((sepGaAt != -1) && (sepGaAt > bitSeparatorAt))
                        {
                            try
                            {
                                // The width is read from between the last '(' in the third field
                                // and the first space after it. Trace of "(1 Byte)": '(' is at 0,
                                // the space at 2, "1 " converts to 1, ')' is at 7, the type is
                                // "Byte", and bits becomes 8.
                                bits = Convert.ToInt32(lx[2].Substring(bitSeparatorAt + 1, sepGaAt - bitSeparatorAt));
                                bitSeparatorAt = lx[2].IndexOf(')', sepGaAt);
                                if (((bitSeparatorAt != -1) && ((bitSeparatorAt - sepGaAt) > 1)))
                                {
                                    // At least one character is required between the space and
                                    // ')', so "(1 )" gives no type and adds nothing.
                                    group_type = lx[2].Substring(sepGaAt + 1, (bitSeparatorAt - sepGaAt) - 1);
                                    if (group_type.Trim().ToLower() == "byte")
                                    {
                                        bits *= 8;
                                    }
                                    KnxData.COMPONENT comp;
                                    // A parsed component always starts with used set to false. For
                                    // an address "1/0/5" and a second field "Lamp", the name is
                                    // "1/0/5 - Lamp".
                                    comp = new KnxData.COMPONENT(group_name, group_addr, bits, false);
                                    this.knx.Add(comp);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            return this.knx;
        }
        public string GetSerializedData
        {
            get
            {
                if (this.knx == null)
                {
                    return null;
                }
                // Returns null until a parse or deserialization has created knx.
                return this.knx.GetSerializedData;
            }
        }
    }
}
