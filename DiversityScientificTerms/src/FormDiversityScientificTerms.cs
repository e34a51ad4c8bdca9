using DiversityWorkbench;
using DiversityWorkbench.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace DiversityScientificTerms
{
    public partial class FormDiversityScientificTerms : Form, WorkbenchUnitUserInterface
    {
        #region Enum

        /// <summary>
        /// How to treat the hierarchy of terms in the UI
        /// </summary>
        private enum HierarchyStyle
        {
            /// <summary>
            /// Show the  (e.g. taxonomical names) hierarchy with filter for terms with this relation type
            /// </summary>
            Superior,
            /// <summary>
            /// Show the parts of a stratigraphic term with hierarchy with filter for terms with this relation type
            /// </summary>
            Whole
        }

        /// <summary>
        /// Tabs for temporary tables for import in wizard mode and state of tab
        /// </summary>
        private enum ImportWizardMainTables
        {
            /// <summary>
            /// The tab for the table Term, the position must be according to the enum option
            /// </summary>
            Term,
            /// <summary>
            /// The tab for the table TermRepresentation, the position must be according to the enum option
            /// </summary>
            TermRepresentation,
            /// <summary>
            /// The tab for the table TermProperty, the position must be according to the enum option
            /// </summary>
            TermProperty,
            /// <summary>
            /// The tab for the table TermReference, the position must be according to the enum option
            /// </summary>
            TermReference,
            /// <summary>
            /// The tab for the table TermResource, the position must be according to the enum option
            /// </summary>
            TermResource,
            /// <summary>
            /// The tab for the table SectionTerm, the position must be according to the enum option
            /// </summary>
            SectionTerm
        }


        /// <summary>
        /// State of processing
        /// </summary>
        private enum ProcessingMode
        {
            /// <summary>
            /// normal state of processing
            /// </summary>
            RegularInteractive,
            /// <summary>
            /// The user is awaiting a query transaction
            /// </summary>
            InteractiveQuery,
            /// <summary>
            /// Special state of processing filter setting for the Database control
            /// </summary>
            SetDatabase,
            /// <summary>
            /// Running Database updates that require a temporary increase in access level which should not be attributed to user selections
            /// </summary>
            UpdateDatabase,
            /// <summary>
            /// Uploading new cache file to server
            /// </summary>
            HiddenCache,
            /// <summary>
            /// A special case where an active session is already pre-existing but the administration form has not been finished to be brought up
            /// </summary>
            HiddenArchive,
            /// <summary>
            /// A special case where the form is closed without proceeding any further
            /// </summary>
            IrregularAbort
        }

        /// <summary>
        /// Two-state switch for whether items are shown or hidden; being private, it can only be
        /// used inside this form.
        /// </summary>
        private enum Visibility
        {
            /// <summary>
            /// Show is the first member, so its underlying value is 0, and a Visibility field or
            /// array slot that is never assigned reads as Show.
            /// </summary>
            Show,
            /// <summary>
            /// Hide has the value 1. Casting any other integer still gives a Visibility that is
            /// neither Show nor Hide, so a check written as "not Show" treats such values as
            /// hidden.
            /// </summary>
            Hide
        }

        #endregion

        #region Construction

        /// <summary>
        /// Opens the main window on the database of the connection string setting
        /// </summary>
        public FormDiversityScientificTerms()
        {
            this.initForm();
        }

        /// <summary>
        /// Opens the main window on the terminology and the node of a representation
        /// </summary>
        public FormDiversityScientificTerms(int RepresentationID)
            : this()
        {
            this.selectRepresentation(RepresentationID);
        }

        /// <summary>
        /// Opens the main window on another database
        /// </summary>
        /// <param name="args">server, port and, if given, database</param>
        public FormDiversityScientificTerms(string[] args)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Properties.Settings.Default.DiversityScientificTerms_TestConnectionString);
            builder.DataSource = args[0] + "," + args[1];
            if (args.Length > 2)
                builder.InitialCatalog = args[2];
            Properties.Settings.Default["DiversityScientificTerms_TestConnectionString"] = builder.ConnectionString;
            this.initForm();
        }

        private void initForm()
        {
            InitializeComponent();
            DiversityWorkbench.Settings.ConnectionString = Properties.Settings.Default.DiversityScientificTerms_TestConnectionString;
            this.treeViewTerms.ImageList = Term.ImageListLanguage;
            DataTable dt = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter("SELECT TerminologyID, DisplayText FROM Terminology ORDER BY DisplayText", DiversityWorkbench.Settings.ConnectionString);
            da.Fill(dt);
            // Setting the data source selects the first terminology, which fills the tree.
            this.comboBoxTerminology.DisplayMember = "DisplayText";
            this.comboBoxTerminology.ValueMember = "TerminologyID";
            this.comboBoxTerminology.DataSource = dt;
        }

        #endregion

        #region Terms

        private int? TerminologyID => this.comboBoxTerminology.SelectedValue as int?;

        private void comboBoxTerminology_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fillTree();
        }

        /// <summary>
        /// One node per representation of the selected terminology. The representations of a term
        /// stand side by side, its narrower terms hang under the first of them.
        /// </summary>
        private void fillTree()
        {
            this.treeViewTerms.Nodes.Clear();
            if (this.TerminologyID == null)
                return;
            DataTable dt = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter("SELECT TermRepresentation.RepresentationID, TermRepresentation.TermID, TermRepresentation.DisplayText, TermRepresentation.LanguageCode, " +
                "Term.BroaderTermID, Term.RankingTermID, Term.IsRankingTerm " +
                "FROM TermRepresentation INNER JOIN Term ON TermRepresentation.TermID = Term.TermID " +
                "WHERE TermRepresentation.TerminologyID = @TerminologyID " +
                "ORDER BY TermRepresentation.DisplayText", DiversityWorkbench.Settings.ConnectionString);
            da.SelectCommand.Parameters.AddWithValue("@TerminologyID", this.TerminologyID);
            da.Fill(dt);
            List<int> terms = new List<int>();
            Dictionary<int, List<TreeNode>> nodes = new Dictionary<int, List<TreeNode>>();
            foreach (DataRow r in dt.Rows)
            {
                int TermID = (int)r["TermID"];
                if (!nodes.ContainsKey(TermID))
                {
                    terms.Add(TermID);
                    nodes[TermID] = new List<TreeNode>();
                }
                int Image = Term.LanguageImageIndex(r["LanguageCode"].ToString());
                TreeNode node = new TreeNode(r["DisplayText"].ToString(), Image, Image);
                node.Tag = r;
                if (r["IsRankingTerm"].Equals(true))
                    node.ForeColor = Color.Blue;
                nodes[TermID].Add(node);
            }
            foreach (int TermID in terms)
            {
                object BroaderTermID = ((DataRow)nodes[TermID][0].Tag)["BroaderTermID"];
                TreeNodeCollection parent = this.treeViewTerms.Nodes;
                if (BroaderTermID is int && nodes.ContainsKey((int)BroaderTermID))
                    parent = nodes[(int)BroaderTermID][0].Nodes;
                parent.AddRange(nodes[TermID].ToArray());
            }
            this.treeViewTerms.ExpandAll();
        }

        private void selectRepresentation(int RepresentationID)
        {
            object TerminologyID;
            using (SqlConnection con = new SqlConnection(DiversityWorkbench.Settings.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand("SELECT TerminologyID FROM TermRepresentation WHERE RepresentationID = @RepresentationID", con);
                cmd.Parameters.AddWithValue("@RepresentationID", RepresentationID);
                con.Open();
                TerminologyID = cmd.ExecuteScalar();
            }
            if (TerminologyID == null)
                return;
            this.comboBoxTerminology.SelectedValue = TerminologyID;
            this.treeViewTerms.SelectedNode = findNode(this.treeViewTerms.Nodes, RepresentationID);
        }

        private static TreeNode findNode(TreeNodeCollection nodes, int RepresentationID)
        {
            foreach (TreeNode node in nodes)
            {
                if (((DataRow)node.Tag)["RepresentationID"].Equals(RepresentationID))
                    return node;
                TreeNode found = findNode(node.Nodes, RepresentationID);
                if (found != null)
                    return found;
            }
            return null;
        }

        #endregion

        #region Menu

        private void toolStripMenuItemNewTerm_Click(object sender, EventArgs e)
        {
            this.createTerm(new FormCreateTerm((int)this.TerminologyID, null, null, "", "", FormCreateTerm.CopyMode.NewTerm), null, false);
        }

        private void toolStripMenuItemNewRankingTerm_Click(object sender, EventArgs e)
        {
            this.createTerm(new FormCreateTerm((int)this.TerminologyID, null, null, "", "", FormCreateTerm.CopyMode.NewTerm, true), null, true);
        }

        private void toolStripMenuItemSynonymChildCopy_Click(object sender, EventArgs e)
        {
            if (this.treeViewTerms.SelectedNode == null)
                return;
            DataRow r = (DataRow)this.treeViewTerms.SelectedNode.Tag;
            bool IsRankingTerm = r["IsRankingTerm"].Equals(true);
            this.createTerm(new FormCreateTerm((int)this.TerminologyID, (int)r["TermID"], (int)r["RepresentationID"], r["DisplayText"].ToString(), r["LanguageCode"].ToString(), FormCreateTerm.CopyMode.Synonym, IsRankingTerm), r, IsRankingTerm);
        }

        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            using (FormAbout f = new FormAbout())
                f.ShowDialog(this);
        }

        /// <summary>
        /// Writes the entry the dialog asks for: a new term and its representation, or for a synonym
        /// a new representation of the selected term
        /// </summary>
        /// <param name="Selected">The row of the selected node the dialog was opened on, or null</param>
        private void createTerm(FormCreateTerm f, DataRow Selected, bool IsRankingTerm)
        {
            using (f)
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
                object TermID = null;
                object BroaderTermID = (object)f.BroaderTermID ?? DBNull.Value;
                object RankingTermID = (object)f.RankingTermID ?? DBNull.Value;
                switch (f.Copy_Mode)
                {
                    case FormCreateTerm.CopyMode.Synonym:
                        TermID = Selected["TermID"];
                        break;
                    case FormCreateTerm.CopyMode.ChildTerm:
                        BroaderTermID = Selected["TermID"];
                        break;
                    case FormCreateTerm.CopyMode.CopyTerm:
                        BroaderTermID = Selected["BroaderTermID"];
                        RankingTermID = Selected["RankingTermID"];
                        break;
                }
                if (TermID == null)
                    TermID = insert("INSERT INTO Term (TerminologyID, BroaderTermID, RankingTermID, IsRankingTerm) VALUES (@TerminologyID, @BroaderTermID, @RankingTermID, @IsRankingTerm)",
                        new SqlParameter("@TerminologyID", this.TerminologyID),
                        new SqlParameter("@BroaderTermID", BroaderTermID),
                        new SqlParameter("@RankingTermID", RankingTermID),
                        new SqlParameter("@IsRankingTerm", IsRankingTerm));
                int RepresentationID = insert("INSERT INTO TermRepresentation (TerminologyID, TermID, DisplayText, LanguageCode) VALUES (@TerminologyID, @TermID, @DisplayText, @LanguageCode)",
                    new SqlParameter("@TerminologyID", this.TerminologyID),
                    new SqlParameter("@TermID", TermID),
                    new SqlParameter("@DisplayText", f.DisplayText),
                    new SqlParameter("@LanguageCode", f.LanguageCode));
                this.fillTree();
                this.treeViewTerms.SelectedNode = findNode(this.treeViewTerms.Nodes, RepresentationID);
            }
        }

        /// <summary>
        /// Runs an INSERT and returns the identity it created
        /// </summary>
        private static int insert(string SQL, params SqlParameter[] Parameters)
        {
            using (SqlConnection con = new SqlConnection(DiversityWorkbench.Settings.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(SQL + "; SELECT SCOPE_IDENTITY()", con);
                cmd.Parameters.AddRange(Parameters);
                con.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        #endregion
    }
}
