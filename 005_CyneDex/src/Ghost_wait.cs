/*
 * A Windows Forms user control whose component-interface members are almost all placeholders, plus
 * a tech-data class that only forwards its constructor arguments to Ghost_TechData. Setting
 * TechData stores the value and then passes its Param to ParseParameter, which only checks for
 * null.
 */
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using vXML;

namespace CyneDex
{
    public class Ghost_wait : UserControl, IJalrovexComponent
    {
        public Ghost_wait()
        {
            InitializeComponent();
        }

        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            return null;
        }

        /// <summary>
        /// Because the int is passed by value, the caller's variable is unchanged; for example, 4
        /// returns 5.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return ++val;
        }

        private bool ParseParameter(string param)
        {
            // The true/false result is discarded by the TechData setter.
            if (param == null)
                return false;

            return true;
        }

        public IComponentTechData TechData
        {
            get { return techData; }
            set
            {
                // The field must be assigned first, because the next line reads Param back through
                // the getter.
                techData = value;
                ParseParameter(TechData.Param);
            }
        }
        private IComponentTechData techData;

        public Control TestValues()
        {
            // This requires TechData to have been set, since it writes through the stored field.
            techData.Param = null;
            return null;
        }

        public FunctionalBlock[] FunctionalBlocks
        {
            get { return null; }
            set { }
        }

        public object CustomData { get { return null; } set { } }

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Ghost_wait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.DoubleBuffered = true;
            this.Name = "Ghost_hdscene";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);

        }
    }

    public class Ghost_TechData_wait : Ghost_TechData
    {
        public Ghost_TechData_wait(VXMLObjectDescriptor data)
            : base(data)
        {
        }


        public Ghost_TechData_wait(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
    }
}
