namespace DiversityScientificTerms
{
    partial class FormDiversityScientificTerms
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemNewTerm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNewRankingTerm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSynonymChildCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxTerminology = new System.Windows.Forms.ComboBox();
            this.treeViewTerms = new System.Windows.Forms.TreeView();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNewTerm,
            this.toolStripMenuItemNewRankingTerm,
            this.toolStripMenuItemSynonymChildCopy,
            this.toolStripMenuItemAbout});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(484, 24);
            this.menuStripMain.TabIndex = 0;
            // 
            // toolStripMenuItemNewTerm
            // 
            this.toolStripMenuItemNewTerm.Name = "toolStripMenuItemNewTerm";
            this.toolStripMenuItemNewTerm.Text = "New term";
            this.toolStripMenuItemNewTerm.Click += new System.EventHandler(this.toolStripMenuItemNewTerm_Click);
            // 
            // toolStripMenuItemNewRankingTerm
            // 
            this.toolStripMenuItemNewRankingTerm.Name = "toolStripMenuItemNewRankingTerm";
            this.toolStripMenuItemNewRankingTerm.Text = "New ranking term";
            this.toolStripMenuItemNewRankingTerm.Click += new System.EventHandler(this.toolStripMenuItemNewRankingTerm_Click);
            // 
            // toolStripMenuItemSynonymChildCopy
            // 
            this.toolStripMenuItemSynonymChildCopy.Name = "toolStripMenuItemSynonymChildCopy";
            this.toolStripMenuItemSynonymChildCopy.Text = "Synonym, child or copy";
            this.toolStripMenuItemSynonymChildCopy.Click += new System.EventHandler(this.toolStripMenuItemSynonymChildCopy_Click);
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Text = "About";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // comboBoxTerminology
            // 
            this.comboBoxTerminology.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxTerminology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTerminology.Location = new System.Drawing.Point(0, 24);
            this.comboBoxTerminology.Name = "comboBoxTerminology";
            this.comboBoxTerminology.Size = new System.Drawing.Size(484, 21);
            this.comboBoxTerminology.TabIndex = 1;
            this.comboBoxTerminology.SelectedIndexChanged += new System.EventHandler(this.comboBoxTerminology_SelectedIndexChanged);
            // 
            // treeViewTerms
            // 
            this.treeViewTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTerms.HideSelection = false;
            this.treeViewTerms.Location = new System.Drawing.Point(0, 45);
            this.treeViewTerms.Name = "treeViewTerms";
            this.treeViewTerms.Size = new System.Drawing.Size(484, 516);
            this.treeViewTerms.TabIndex = 2;
            // 
            // FormDiversityScientificTerms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 561);
            this.Controls.Add(this.treeViewTerms);
            this.Controls.Add(this.comboBoxTerminology);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormDiversityScientificTerms";
            this.Text = "DiversityScientificTerms";
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewTerm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewRankingTerm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSynonymChildCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
        private System.Windows.Forms.ComboBox comboBoxTerminology;
        private System.Windows.Forms.TreeView treeViewTerms;
    }
}
