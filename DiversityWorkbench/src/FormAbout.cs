/*
 * The base About dialog, built in code: it names itself and its first label after the assembly
 * that declares the dialog's runtime type, so a derived dialog shows its own program's name and
 * version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace DiversityWorkbench
{
    /// <summary>
    /// The About dialog: the program's name and version, a description and a button that closes it
    /// </summary>
    public class FormAbout : Form
    {
        private Label labelProgram;
        protected Label labelDescription;
        private Button buttonOK;

        public FormAbout()
        {
            InitializeComponent();
            // The derived dialog's type sits in the program's assembly.
            AssemblyName Program = this.GetType().Assembly.GetName();
            this.labelProgram.Text = Program.Name + "  " + Program.Version;
            this.Text = "About " + Program.Name;
        }

        /// <summary>
        /// Sizes the dialog, corrected for the zoom of the display
        /// </summary>
        protected void setSeize()
        {
            // Derived dialogs call this after construction; at 144 DPI, 360 by 160 becomes 540 by
            // 240.
            this.ClientSize = new System.Drawing.Size(FormFunctions.DiplayZoomCorrected(360), FormFunctions.DiplayZoomCorrected(160));
        }

        private void InitializeComponent()
        {
            this.labelProgram = new Label();
            this.labelDescription = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.Dock = DockStyle.Fill;
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Padding = new Padding(6);
            // 
            // labelProgram
            // 
            this.labelProgram.Dock = DockStyle.Top;
            this.labelProgram.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.Padding = new Padding(6);
            this.labelProgram.Size = new System.Drawing.Size(360, 36);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Dock = DockStyle.Bottom;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "OK";
            // 
            // FormAbout
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelProgram);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
