/*
 * Supplies a dialog's OK and Cancel buttons, both docked right; buttonOK is public so hosting
 * forms and tests can enable or press it.
 */
using System.Windows.Forms;

namespace DiversityWorkbench
{
    /// <summary>
    /// The OK and Cancel buttons at the bottom of a dialog: each closes the form it sits in with its DialogResult
    /// </summary>
    public class UserControlDialogPanel : UserControl
    {
        public Button buttonOK;
        private Button buttonCancel;

        public UserControlDialogPanel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Dock = DockStyle.Right;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Dock = DockStyle.Right;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            // 
            // UserControlDialogPanel
            // 
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "UserControlDialogPanel";
            this.Size = new System.Drawing.Size(300, 27);
            this.ResumeLayout(false);
        }
    }
}
