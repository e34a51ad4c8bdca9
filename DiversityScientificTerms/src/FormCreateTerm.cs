/*
 * Dialog that collects a display text, a language and, optionally, a broader term and a ranking
 * term. It serves a new term, a copy of a term, or a synonym, child or copy of an existing
 * representation. The constructor chooses the mode from which IDs are passed and shapes the layout
 * to match. With a representation it calls initHierarchies, which reads the superior nodes and
 * builds three preview trees, each holding a pink placeholder node. The buttons switch the mode
 * and unlock the entry fields, textBoxTerm_TextChanged enables OK and writes the typed text into
 * the placeholders, and the caller reads the results through the public properties.
 */
namespace DiversityScientificTerms
{
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DiversityWorkbench;
    using System;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// Form to create a new term
    /// </summary>
    public partial class FormCreateTerm : Form
    {
        #region Parameter

        private FormFunctions _FormFunctions;

        private int _TerminologyID;
        /// <summary>
        /// -1 means no representation was passed; together with _TermID this sentinel lets
        /// setLanguageFilterList tell a brand-new term from a copy.
        /// </summary>
        private int _RepresentationID = -1;
        private int _TermID = -1;
        private string _LanguageCode;
        /// <summary>
        /// True when a ranking term is created: the ranking controls are hidden and the broader
        /// term list is restricted to ranking terms.
        /// </summary>
        private bool _IsRankingTerm;
        /// <summary>
        /// Placeholder nodes for copy, child and synonym added by initHierarchies;
        /// textBoxTerm_TextChanged renames them as the user types. Stays null when no
        /// representation was passed.
        /// </summary>
        private List<TreeNode> _NewNodes;

        private DataTable _dtTerm;
        private DataTable _dtTerminologyList;
        private DataTable _dtHierarchy;
        private DataTable _dtHierarchySuperior;

        /// <summary>
        /// NewTerm and CopyTerm are set by the constructor; Synonym, ChildTerm and CopyTerm are
        /// also set by the three selector buttons.
        /// </summary>
        public enum CopyMode { NewTerm, CopyTerm, ChildTerm, Synonym };
        private CopyMode _CopyMode;

        /// <summary>
        /// Mode chosen by the constructor or by the last selector button clicked.
        /// </summary>
        public CopyMode Copy_Mode { get => _CopyMode; }

        private enum SynonymVisibility { Show, Hide }

        private DataTable _dtApplicationSearchSelectionStrings;

        public string DisplayText => this.textBoxTerm.Text;

        /// <summary>
        /// Value of the selected language row, taken from the LanguageCode column filled by
        /// setLanguageFilterList.
        /// </summary>
        public string LanguageCode => this.comboBoxLanguage.SelectedValue.ToString();

        public int? BroaderTermID
        {
            get
            {
                if (this.comboBoxBroaderTerm.SelectedIndex == -1)
                    return null;
                int termID = -1;
                // The empty first row added by setUserControlHierarchySelectors has a DBNull
                // TermID, whose ToString is empty, so TryParse fails and null is returned; a row
                // with TermID 17 returns 17.
                if (int.TryParse(this.comboBoxBroaderTerm.SelectedValue.ToString(), out termID))
                    return termID;
                else
                    return null;
            }
        }

        public int? RankingTermID
        {
            get
            {
                // Same rules as BroaderTermID, applied to the ranking term list.
                if (this.comboBoxRankingTerm.SelectedIndex == -1)
                    return null;
                int termID = -1;
                if (int.TryParse(this.comboBoxRankingTerm.SelectedValue.ToString(), out termID))
                    return termID;
                else
                    return null;
            }
        }

        private enum HierarchyStyle { Superior, Whole }

        #endregion 

        #region Construction

        public FormCreateTerm()
        {
            InitializeComponent();
            // The help file is looked up next to the executable; the designer assigns the keyword
            // "Editing" to the form and to the main split container.
            this.helpProvider.HelpNamespace = Application.StartupPath + "\\" + "DiversityScientificTerms.chm";
        }

        /// <summary>
        /// Constructor of form to create a new term
        /// </summary>
        /// <param name="TerminologyID">ID of the terminology</param>
        /// <param name="TermID">ID of the term, can be lookup value, synonym or child</param>
        public FormCreateTerm(int TerminologyID, int? TermID, int? RepresentationID, string DisplayText, string LanguageCode, CopyMode Copymode, bool IsRankingTerm = false)
            : this()
        {
            _CopyMode = Copymode;
            _TerminologyID = TerminologyID;
            _LanguageCode = LanguageCode;
            _IsRankingTerm = IsRankingTerm;
            // A ranking term gets no ranking term of its own, so those controls are disabled and
            // hidden, and the form's text colour is set to blue.
            if (_IsRankingTerm)
            {
                this.comboBoxRankingTerm.Enabled = false;
                this.userControlHierarchySelectorRankingTermID.Enabled = false;
                this.ForeColor = Color.Blue;
                this.labelTerm.Text = "Ranking term / type";
                this.comboBoxRankingTerm.Visible = false;
                this.labelRankingTerm.Visible = false;
                this.userControlHierarchySelectorRankingTermID.Visible = false;
            }
            // No IDs means a new term, a representation ID shows the selector panel with its three
            // trees, and a term ID alone means a plain copy. A representation ID wins when both
            // IDs are given.
            if (TermID == null && RepresentationID == null)
            {
                if (this._IsRankingTerm)
                    this.Text = "Create new ranking term / type";
                else
                    this.Text = "Create a new term";
                // Hides the selector buttons and trees; the entry area, disabled in the designer,
                // is unlocked at once because there is nothing to choose.
                this.splitContainerMain.Panel1Collapsed = true;
                _CopyMode = CopyMode.NewTerm;
                this.splitContainerTermRepresentation.Enabled = true;
            }
            else if (RepresentationID != null)
            {
                // The entry area stays disabled until one of the three buttons is clicked; Synonym
                // is only the provisional mode.
                this.Text = "Create a synonym, child or copy of " + DisplayText;
                this.buttonChild.Text = "Create a INFERIOR dataset to\r\n" + DisplayText;
                this.buttonCopy.Text = "Create a COPY of dataset\r\n" + DisplayText;
                this.buttonSynonym.Text = "Create a SYNONYM of\r\n" + DisplayText;
                this._RepresentationID = (int)RepresentationID;
                this.initHierarchies((int)RepresentationID);
                _CopyMode = CopyMode.Synonym;
            }
            else if (TermID != null)
            {
                this.Text = "Create of copy of " + DisplayText;
                this.splitContainerMain.Panel1Collapsed = true;
                // The broader and ranking term panel is hidden for a copy.
                this.splitContainerTermRepresentation.Panel2Collapsed = true;
                this._TermID = (int)TermID;
                _CopyMode = CopyMode.CopyTerm;
                this.splitContainerTermRepresentation.Enabled = true;
            }
            // Both cases without a representation collapse the selector panel, so the form is
            // shrunk to a height passed through FormFunctions.DiplayZoomCorrected.
            if (RepresentationID == null)
                this.Height = FormFunctions.DiplayZoomCorrected(144);
            // Must run before setUserControlHierarchySelectors, which reads the selected language
            // value.
            this.setLanguageFilterList();
            if (this.comboBoxLanguage.SelectedIndex == -1) this.comboBoxLanguage.SelectedIndex = 0;
            this.setUserControlHierarchySelectors(this.comboBoxLanguage.SelectedValue.ToString());
            // OK stays disabled until textBoxTerm_TextChanged sees some text.
            this.userControlDialogPanel.buttonOK.Enabled = false;

        }

        #endregion

        #region Data

        /// <summary>
        /// Builds the preview trees for one representation. It collects the term and up to two
        /// broader levels, lists each level's representations in the representation's language, and
        /// nests every level under the last node of the level above.
        /// </summary>
        private void initHierarchies(int RepresentationID)
        {
            this._dtHierarchySuperior = new DataTable();
            // The walk below finds terms in these rows by TermID and follows BroaderTermID
            // upwards.
            SqlDataAdapter da = new SqlDataAdapter("SELECT RepresentationID, TerminologyID, TermID, BroaderTermID, RankingTermID, DisplayText, LanguageCode FROM dbo.TermSuperiorNodes(" + RepresentationID + ")", DiversityWorkbench.Settings.ConnectionString);
            da.Fill(this._dtHierarchySuperior);
            if (this._dtHierarchySuperior.Rows.Count > 0)
            {
                Stack<string> S = new Stack<string>();
                string BroaderTermID = "";
                // The row of the passed representation supplies the language and the starting term
                // for the walk upwards.
                DataRow[] rr = this._dtHierarchySuperior.Select("RepresentationID = " + RepresentationID);
                string LanguageCode = rr[0]["LanguageCode"].ToString();
                S.Push(rr[0]["TermID"].ToString());
                BroaderTermID = rr[0]["BroaderTermID"].ToString();
                int i = 0;
                // Climbs at most two levels. For example, term T with parent P and grandparent G
                // pushes T, P, G, so popping yields G, P, T from top to bottom; anything above G
                // is not shown. The walk stops early when a broader term has no row or a null
                // BroaderTermID.
                while (BroaderTermID.Length > 0 && i < 2)
                {
                    S.Push(BroaderTermID);
                    DataRow[] r1 = this._dtHierarchySuperior.Select("TermID = " + BroaderTermID);
                    if (r1.Length > 0 && !r1[0]["BroaderTermID"].Equals(DBNull.Value))
                        BroaderTermID = r1[0]["BroaderTermID"].ToString();
                    else
                        BroaderTermID = "";
                    i++;
                }
                if (S.Count > 0)
                {
                    List<List<TreeNode>> nodeCopy = new List<List<TreeNode>>();
                    List<List<TreeNode>> nodeChild = new List<List<TreeNode>>();
                    List<List<TreeNode>> nodeSynonym = new List<List<TreeNode>>();
                    while (S.Count > 0)
                    {
                        List<DataRow> rows;
                        // The last entry popped is the term itself; passing the representation ID
                        // puts that representation first and its synonyms after it.
                        if (S.Count == 1)
                            rows = SynonymRows(S.Pop(), RepresentationID, LanguageCode, this._dtHierarchySuperior);
                        else
                            rows = SynonymRows(S.Pop(), null, LanguageCode, this._dtHierarchySuperior);
                        // A level with no rows in the language is skipped, so the levels below it
                        // move up one place in the lists.
                        if (rows.Count > 0)
                        {
                            // Each tree gets its own node objects, since a TreeNode can belong to
                            // only one tree.
                            List<TreeNode> nodesCopy = new List<TreeNode>();
                            List<TreeNode> nodesChild = new List<TreeNode>();
                            List<TreeNode> nodesSynonym = new List<TreeNode>();
                            foreach (DataRow r in rows)
                            {
                                TreeNode nc = new TreeNode(r["DisplayText"].ToString());
                                TreeNode ni = new TreeNode(r["DisplayText"].ToString());
                                TreeNode ns = new TreeNode(r["DisplayText"].ToString());
                                nodesCopy.Add(nc);
                                nodesChild.Add(ni);
                                nodesSynonym.Add(ns);
                            }
                            nodeCopy.Add(nodesCopy);
                            nodeChild.Add(nodesChild);
                            nodeSynonym.Add(nodesSynonym);
                        }
                    }
                    if (nodeCopy.Count > 0)
                    {
                        int i1 = 0;
                        // Level 0 nodes become roots; every node of level i is hung under the last
                        // node of level i-1.
                        for (i = 0; i < nodeCopy.Count; i++)
                        {
                            for (i1 = 0; i1 < nodeCopy[i].Count; i1++)
                            {
                                if (i == 0)
                                    this.treeViewCopy.Nodes.Add(nodeCopy[i][i1]);
                                else
                                    nodeCopy[i - 1][nodeCopy[i - 1].Count - 1].Nodes.Add(nodeCopy[i][i1]);
                            }
                        }
                        // After the loops, i equals the number of levels and i1 the node count of
                        // the deepest level, so the label names the last node of the deepest
                        // level. The copy placeholder sits beside that level: under the last node
                        // of the level above, or at the root when there is only one level.
                        TreeNode nn = new TreeNode("Copy of [" + nodeCopy[i - 1][i1 - 1].Text + "]");
                        nn.BackColor = Color.Pink;
                        if (_NewNodes == null)
                            _NewNodes = new List<TreeNode>();
                        _NewNodes.Add(nn);
                        if (i > 1)
                            nodeCopy[i - 2][nodeCopy[i - 2].Count - 1].Nodes.Add(nn);
                        else
                            this.treeViewCopy.Nodes.Add(nn);
                        // Yellow marks the source node; pink marks the node to be created.
                        nodeCopy[i - 1][nodeCopy[i - 1].Count - 1].BackColor = Color.Yellow;
                        this.treeViewCopy.SelectedNode = nn;

                        for (i = 0; i < nodeChild.Count; i++)
                        {
                            for (i1 = 0; i1 < nodeChild[i].Count; i1++)
                            {
                                if (i == 0)
                                    this.treeViewChild.Nodes.Add(nodeChild[i][i1]);
                                else
                                    nodeChild[i - 1][nodeChild[i - 1].Count - 1].Nodes.Add(nodeChild[i][i1]);
                            }
                        }
                        TreeNode n = new TreeNode("Child of [" + nodeChild[i - 1][i1 - 1].Text + "]");
                        n.BackColor = Color.Pink;
                        this._NewNodes.Add(n);
                        // The child placeholder goes beneath the last node of the deepest level;
                        // nodeCopy counts work as the index because all three lists were built in
                        // step.
                        nodeChild[i - 1][nodeCopy[i - 1].Count - 1].Nodes.Add(n);
                        nodeChild[i - 1][nodeCopy[i - 1].Count - 1].BackColor = Color.Yellow;
                        this.treeViewChild.SelectedNode = n;

                        for (i = 0; i < nodeSynonym.Count; i++)
                        {
                            for (i1 = 0; i1 < nodeSynonym[i].Count; i1++)
                            {
                                if (i == 0)
                                    this.treeViewSynonym.Nodes.Add(nodeSynonym[i][i1]);
                                else
                                    nodeSynonym[i - 1][nodeSynonym[i - 1].Count - 1].Nodes.Add(nodeSynonym[i][i1]);
                            }
                        }
                        // The leading "=" identifies this placeholder in textBoxTerm_TextChanged,
                        // so it keeps its prefix when renamed.
                        TreeNode ns2 = new TreeNode("= Synonym of [" + nodeSynonym[i - 1][i1 - 1].Text + "]");
                        ns2.BackColor = Color.Pink;
                        this._NewNodes.Add(ns2);
                        // Placed like the copy node, as a sibling of the deepest level.
                        if (i > 1)
                            nodeSynonym[i - 2][nodeSynonym[i - 2].Count - 1].Nodes.Add(ns2);
                        else
                            this.treeViewSynonym.Nodes.Add(ns2);
                        nodeSynonym[i - 1][nodeSynonym[i - 1].Count - 1].BackColor = Color.Yellow;
                        this.treeViewSynonym.SelectedNode = ns2;
                    }
                }
                this.treeViewCopy.ExpandAll();
                this.treeViewChild.ExpandAll();
                this.treeViewSynonym.ExpandAll();
            }
        }

        /// <summary>
        /// Returns one term's rows from the given table, sorted by LanguageCode and then
        /// DisplayText; an empty LanguageCode leaves the language unfiltered. With
        /// RepresentationID, that representation's row comes first and the term's other
        /// representations follow; if that row is absent, only the others are returned.
        /// </summary>
        private List<DataRow> SynonymRows(string TermID, int? RepresentationID, string LanguageCode, DataTable DataTable)
        {
            List<DataRow> list = new List<DataRow>();
            string SQL = "TermID = " + TermID;
            if (LanguageCode.Length > 0) SQL += " AND LanguageCode = '" + LanguageCode + "'";
            if (RepresentationID != null)
            {
                string SQLS = SQL;
                SQL += " AND RepresentationID <> " + RepresentationID;
                SQLS += " AND RepresentationID = " + RepresentationID;
                DataRow[] sel = DataTable.Select(SQLS, "LanguageCode, DisplayText");
                if (sel.Length > 0)
                {
                    list.Add(sel[0]);
                }
                DataRow[] syns = DataTable.Select(SQL, "LanguageCode, DisplayText");
                foreach (DataRow r in syns)
                    list.Add(r);
            }
            else
            {
                DataRow[] rows = DataTable.Select(SQL, "LanguageCode, DisplayText");
                if (rows.Length > 0)
                {
                    foreach (DataRow r in rows)
                        list.Add(r);
                }
            }
            return list;
        }

        #endregion

        #region Form Functions

        /// <summary>
        /// Each selector button sets its mode, hides the broader and ranking term panel and unlocks
        /// the entry fields. The chosen tree gets a window background and the other two go back to
        /// the control colour.
        /// </summary>
        private void buttonSynonym_Click(object sender, EventArgs e)
        {
            this.splitContainerTermRepresentation.Panel2Collapsed = true;
            this.splitContainerTermRepresentation.Enabled = true;
            _CopyMode = CopyMode.Synonym;
            this.treeViewSynonym.BackColor = SystemColors.Window;
            this.treeViewCopy.BackColor = SystemColors.Control;
            this.treeViewChild.BackColor = SystemColors.Control;
        }

        private void buttonChild_Click(object sender, EventArgs e)
        {
            this.splitContainerTermRepresentation.Panel2Collapsed = true;
            this.splitContainerTermRepresentation.Enabled = true;
            _CopyMode = CopyMode.ChildTerm;
            this.treeViewSynonym.BackColor = SystemColors.Control;
            this.treeViewCopy.BackColor = SystemColors.Control;
            this.treeViewChild.BackColor = SystemColors.Window;
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            this.splitContainerTermRepresentation.Panel2Collapsed = true;
            this.splitContainerTermRepresentation.Enabled = true;
            _CopyMode = CopyMode.CopyTerm;
            this.treeViewSynonym.BackColor = SystemColors.Control;
            this.treeViewCopy.BackColor = SystemColors.Window;
            this.treeViewChild.BackColor = SystemColors.Control;
        }

        #endregion

        #region Data

        /// <summary>
        /// Fills the broader and ranking term lists and their hierarchy selectors for one language.
        /// Each query unions a row of NULLs with the terms of this terminology that have a
        /// representation in that language, so each list starts with an empty entry that maps to a
        /// null ID. A term with several representations in the language is shown by the smallest
        /// DisplayText (MIN).
        /// </summary>
        private void setUserControlHierarchySelectors(string LanguageCode)
        {
            try
            {
                DataTable dtBT = new DataTable();
                // also NOde without brader term 
                string SQL = "SELECT NULL AS TermID, NULL AS BroaderTermID, NULL AS RankingTermID, NULL AS DisplayText " +
                    "UNION " +
                    "SELECT Term.TermID, Term.BroaderTermID, Term.RankingTermID, MIN(TermRepresentation.DisplayText) AS DisplayText " +
                    "FROM Term INNER JOIN TermRepresentation ON Term.TerminologyID = TermRepresentation.TerminologyID " +
                    "AND Term.TermID = TermRepresentation.TermID " +
                    "WHERE TermRepresentation.LanguageCode = @LanguageCode ";
                // Broader term candidates are limited to terms of the same kind as the one being
                // created.
                if (_IsRankingTerm)
                    SQL += " AND IsRankingTerm = 1 ";
                else
                    SQL += " AND IsRankingTerm = 0 ";
                SQL +=
                    "GROUP BY Term.TerminologyID, Term.TermID, Term.BroaderTermID, Term.RankingTermID " +
                    "HAVING  Term.TerminologyID = " + this._TerminologyID.ToString() +
                    " ORDER BY DisplayText ";
                SqlDataAdapter da = new SqlDataAdapter(SQL, DiversityWorkbench.Settings.ConnectionString);
                // A null language is sent as an empty string.
                da.SelectCommand.Parameters.AddWithValue("@LanguageCode", LanguageCode ?? "");

                da.Fill(dtBT);
                this.comboBoxBroaderTerm.DataSource = dtBT;
                this.comboBoxBroaderTerm.DisplayMember = "DisplayText";
                this.comboBoxBroaderTerm.ValueMember = "TermID";
                this.userControlHierarchySelectorBroaderTermID.initHierarchy(dtBT, "TermID", "BroaderTermID", "DisplayText", "DisplayText", "TermID", this.comboBoxBroaderTerm);

                DataTable dtRT = new DataTable();
                SQL = "SELECT NULL AS TermID, NULL AS BroaderTermID, NULL AS RankingTermID, NULL AS DisplayText " +
                    "UNION " +
                    "SELECT Term.TermID, Term.BroaderTermID, Term.RankingTermID, MIN(TermRepresentation.DisplayText) AS DisplayText " +
                    "FROM Term INNER JOIN TermRepresentation ON Term.TerminologyID = TermRepresentation.TerminologyID " +
                    "AND Term.TermID = TermRepresentation.TermID " +
                    "WHERE ((Term.IsRankingTerm = 1)) AND TermRepresentation.LanguageCode = @LanguageCode " +
                    "GROUP BY Term.TerminologyID, Term.TermID, Term.BroaderTermID, Term.RankingTermID " +
                    "HAVING  Term.TerminologyID = " + this._TerminologyID.ToString() + " " +
                    "ORDER BY DisplayText ";
                // The same adapter is reused, so the @LanguageCode parameter added above still
                // applies to the ranking query.
                da.SelectCommand.CommandText = SQL;
                da.Fill(dtRT);
                this.comboBoxRankingTerm.DataSource = dtRT;
                this.comboBoxRankingTerm.DisplayMember = "DisplayText";
                this.comboBoxRankingTerm.ValueMember = "TermID";
                this.userControlHierarchySelectorRankingTermID.initHierarchy(dtRT, "TermID", "BroaderTermID", "DisplayText", "DisplayText", "TermID", this.comboBoxRankingTerm);
            }
            catch (Exception ex)
            {
                // Errors are only logged; any list not yet bound stays empty.
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        /// <summary>
        /// Fills the language list and selects _LanguageCode if it is present.
        /// </summary>
        private void setLanguageFilterList()
        {
            string SQL =
                "SELECT DISTINCT TermRepresentation.LanguageCode, LanguageCode_Enum.DisplayText " +
                " FROM TermRepresentation INNER JOIN " +
                " LanguageCode_Enum ON TermRepresentation.LanguageCode = LanguageCode_Enum.Code " +
                " WHERE TermRepresentation.TerminologyID = " + this._TerminologyID.ToString() +
                " ORDER BY DisplayText ";
            // For a brand-new term (both IDs still -1), every language with DisplayEnable = 1 is
            // offered; otherwise only the languages already used in this terminology.
            if (this._TermID == -1 && this._RepresentationID == -1)
                SQL = "SELECT LanguageCode_Enum.Code AS LanguageCode, LanguageCode_Enum.DisplayText " +
                    " FROM LanguageCode_Enum WHERE DisplayEnable = 1 " +
                    " ORDER BY DisplayText ";
            DataTable dt = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter(SQL, DiversityWorkbench.Settings.ConnectionString);
            da.Fill(dt);
            this.comboBoxLanguage.DataSource = dt;
            this.comboBoxLanguage.DisplayMember = "DisplayText";
            this.comboBoxLanguage.ValueMember = "LanguageCode";

            // The first entry stays selected when _LanguageCode is not found.
            if (dt.Rows.Count > 0)
                this.comboBoxLanguage.SelectedIndex = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["LanguageCode"].ToString() == this._LanguageCode)
                {
                    this.comboBoxLanguage.SelectedIndex = i;
                    return;
                }
            }
        }

        #endregion

        /// <summary>
        /// Ties OK to non-empty text and mirrors the text into the placeholder nodes. For example,
        /// typing "abc" sets the copy and child nodes to "abc" and the synonym node to "=  abc".
        /// Because the synonym node still starts with "=", the next keystroke keeps its prefix.
        /// </summary>
        private void textBoxTerm_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxTerm.Text.Length > 0) this.userControlDialogPanel.buttonOK.Enabled = true;
            else this.userControlDialogPanel.buttonOK.Enabled = false;
            if (_NewNodes != null)
                foreach (TreeNode tn in _NewNodes)
                {
                    string Text = this.textBoxTerm.Text;
                    if (tn.Text.StartsWith("="))
                        Text = "=  " + Text;
                    tn.Text = Text;
                }
        }
    }
}
