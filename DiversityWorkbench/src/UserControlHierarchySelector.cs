using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DiversityWorkbench
{
    /// <summary>
    /// A small button beside a ComboBox that shows the rows of the ComboBox's table as a tree
    /// and selects the picked row in the ComboBox
    /// </summary>
    public class UserControlHierarchySelector : UserControl
    {
        private Button buttonHierarchy;

        private DataTable _Table;
        private string _IDColumn;
        private string _ParentIDColumn;
        private string _DisplayColumn;
        private string _SortColumn;
        private string _ValueColumn;
        private ComboBox _ComboBox;

        public UserControlHierarchySelector()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.buttonHierarchy = new Button();
            this.SuspendLayout();
            // 
            // buttonHierarchy
            // 
            this.buttonHierarchy.Dock = DockStyle.Fill;
            this.buttonHierarchy.Name = "buttonHierarchy";
            this.buttonHierarchy.Padding = new Padding(0);
            this.buttonHierarchy.Text = "…";
            this.buttonHierarchy.Click += new EventHandler(this.buttonHierarchy_Click);
            // 
            // UserControlHierarchySelector
            // 
            this.Controls.Add(this.buttonHierarchy);
            this.Name = "UserControlHierarchySelector";
            this.Size = new System.Drawing.Size(14, 20);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the table whose rows the tree shows and the ComboBox that gets the picked row's value
        /// </summary>
        /// <param name="Table">The rows, the ComboBox's data source</param>
        /// <param name="IDColumn">The ID of a row; a row with a NULL ID is not shown</param>
        /// <param name="ParentIDColumn">The ID of the row a row hangs under; rows whose parent is not in the table are roots</param>
        /// <param name="DisplayColumn">The text of a node</param>
        /// <param name="SortColumn">The order of the siblings</param>
        /// <param name="ValueColumn">The value set as the ComboBox's SelectedValue</param>
        public void initHierarchy(DataTable Table, string IDColumn, string ParentIDColumn, string DisplayColumn, string SortColumn, string ValueColumn, ComboBox comboBox)
        {
            this._Table = Table;
            this._IDColumn = IDColumn;
            this._ParentIDColumn = ParentIDColumn;
            this._DisplayColumn = DisplayColumn;
            this._SortColumn = SortColumn;
            this._ValueColumn = ValueColumn;
            this._ComboBox = comboBox;
        }

        private void buttonHierarchy_Click(object sender, EventArgs e)
        {
            if (this._Table == null)
                return;
            TreeView tree = new TreeView();
            tree.Dock = DockStyle.Fill;
            DataRow[] rows = this._Table.Select(this._IDColumn + " IS NOT NULL", this._SortColumn);
            Dictionary<string, TreeNode> nodes = new Dictionary<string, TreeNode>();
            foreach (DataRow r in rows)
                nodes[r[this._IDColumn].ToString()] = new TreeNode(r[this._DisplayColumn].ToString()) { Tag = r };
            foreach (DataRow r in rows)
            {
                TreeNode parent;
                if (nodes.TryGetValue(r[this._ParentIDColumn].ToString(), out parent))
                    parent.Nodes.Add(nodes[r[this._IDColumn].ToString()]);
                else
                    tree.Nodes.Add(nodes[r[this._IDColumn].ToString()]);
            }
            tree.ExpandAll();
            using (Form form = new Form())
            {
                UserControlDialogPanel dialogPanel = new UserControlDialogPanel();
                dialogPanel.Dock = DockStyle.Bottom;
                form.Controls.Add(tree);
                form.Controls.Add(dialogPanel);
                form.Text = "Select";
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new System.Drawing.Size(FormFunctions.DiplayZoomCorrected(300), FormFunctions.DiplayZoomCorrected(400));
                tree.NodeMouseDoubleClick += (s, a) => form.DialogResult = DialogResult.OK;
                // The picked node is kept as it is selected: Mono's TreeView forgets its selection once the dialog closes.
                TreeNode picked = null;
                tree.AfterSelect += (s, a) => picked = a.Node;
                if (form.ShowDialog(this) == DialogResult.OK && picked != null)
                    this._ComboBox.SelectedValue = ((DataRow)picked.Tag)[this._ValueColumn];
            }
        }
    }
}
