// About box: product name, version and copyright taken from this assembly's attributes.
using System.Reflection;
using System.Windows.Forms;

namespace frmHCT {
    public partial class AboutBox1 : Form {
        /// <summary>
        /// Overwrites the designer's placeholder texts with values read at runtime;
        /// InitializeComponent must run first, because it creates the labels that these lines write
        /// to.
        /// </summary>
        public AboutBox1() {
            InitializeComponent();
            this.Text = "关于 " + AssemblyProduct;
            this.labelProductName.Text = AssemblyProduct;
            this.labelVersion.Text = "版本 " + AssemblyVersion;
            this.labelCopyright.Text = AssemblyCopyright;
        }

        public string AssemblyVersion {
            get {
                // The version comes from the assembly name, so it is the assembly's version
                // attribute printed with all four parts, for example 1.0.0.0.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        private string AssemblyProduct {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // An assembly without the attribute yields an empty string, which leaves a blank
                // label and a window title made of only the prefix.
                return attributes.Length == 0 ? "" : ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        private string AssemblyCopyright {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                return attributes.Length == 0 ? "" : ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }
    }
}
