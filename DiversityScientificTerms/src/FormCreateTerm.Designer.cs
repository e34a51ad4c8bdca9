namespace DiversityScientificTerms
{
    partial class FormCreateTerm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCreateTerm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelTerm = new System.Windows.Forms.Label();
            this.textBoxTerm = new System.Windows.Forms.TextBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.labelBroaderTerm = new System.Windows.Forms.Label();
            this.comboBoxBroaderTerm = new System.Windows.Forms.ComboBox();
            this.labelRankingTerm = new System.Windows.Forms.Label();
            this.comboBoxRankingTerm = new System.Windows.Forms.ComboBox();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelSelector = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSynonym = new System.Windows.Forms.Button();
            this.buttonChild = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.treeViewSynonym = new System.Windows.Forms.TreeView();
            this.treeViewChild = new System.Windows.Forms.TreeView();
            this.treeViewCopy = new System.Windows.Forms.TreeView();
            this.splitContainerTermRepresentation = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelAdds = new System.Windows.Forms.TableLayoutPanel();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.userControlHierarchySelectorBroaderTermID = new DiversityWorkbench.UserControlHierarchySelector();
            this.userControlHierarchySelectorRankingTermID = new DiversityWorkbench.UserControlHierarchySelector();
            this.userControlDialogPanel = new DiversityWorkbench.UserControlDialogPanel();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.tableLayoutPanelSelector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTermRepresentation)).BeginInit();
            this.splitContainerTermRepresentation.Panel1.SuspendLayout();
            this.splitContainerTermRepresentation.Panel2.SuspendLayout();
            this.splitContainerTermRepresentation.SuspendLayout();
            this.tableLayoutPanelAdds.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxLanguage, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.labelTerm, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxTerm, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelLanguage, 0, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(244, 82);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(3, 58);
            this.comboBoxLanguage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(238, 21);
            this.comboBoxLanguage.TabIndex = 9;
            // 
            // labelTerm
            // 
            this.labelTerm.AutoSize = true;
            this.labelTerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTerm.Location = new System.Drawing.Point(3, 0);
            this.labelTerm.Name = "labelTerm";
            this.labelTerm.Size = new System.Drawing.Size(238, 13);
            this.labelTerm.TabIndex = 0;
            this.labelTerm.Text = "Term:";
            this.labelTerm.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textBoxTerm
            // 
            this.textBoxTerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTerm.Location = new System.Drawing.Point(3, 16);
            this.textBoxTerm.Name = "textBoxTerm";
            this.textBoxTerm.Size = new System.Drawing.Size(238, 20);
            this.textBoxTerm.TabIndex = 1;
            this.textBoxTerm.TextChanged += new System.EventHandler(this.textBoxTerm_TextChanged);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLanguage.Location = new System.Drawing.Point(3, 41);
            this.labelLanguage.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(238, 13);
            this.labelLanguage.TabIndex = 8;
            this.labelLanguage.Text = "Language:";
            this.labelLanguage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelBroaderTerm
            // 
            this.labelBroaderTerm.AutoSize = true;
            this.labelBroaderTerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBroaderTerm.Location = new System.Drawing.Point(3, 0);
            this.labelBroaderTerm.Name = "labelBroaderTerm";
            this.labelBroaderTerm.Size = new System.Drawing.Size(143, 13);
            this.labelBroaderTerm.TabIndex = 2;
            this.labelBroaderTerm.Text = "Broader term:";
            this.labelBroaderTerm.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboBoxBroaderTerm
            // 
            this.comboBoxBroaderTerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxBroaderTerm.FormattingEnabled = true;
            this.comboBoxBroaderTerm.Location = new System.Drawing.Point(3, 16);
            this.comboBoxBroaderTerm.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.comboBoxBroaderTerm.Name = "comboBoxBroaderTerm";
            this.comboBoxBroaderTerm.Size = new System.Drawing.Size(146, 21);
            this.comboBoxBroaderTerm.TabIndex = 3;
            // 
            // labelRankingTerm
            // 
            this.labelRankingTerm.AutoSize = true;
            this.labelRankingTerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRankingTerm.Location = new System.Drawing.Point(3, 42);
            this.labelRankingTerm.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelRankingTerm.Name = "labelRankingTerm";
            this.labelRankingTerm.Size = new System.Drawing.Size(143, 13);
            this.labelRankingTerm.TabIndex = 4;
            this.labelRankingTerm.Text = "Ranking term:";
            this.labelRankingTerm.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboBoxRankingTerm
            // 
            this.comboBoxRankingTerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxRankingTerm.FormattingEnabled = true;
            this.comboBoxRankingTerm.Location = new System.Drawing.Point(3, 58);
            this.comboBoxRankingTerm.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.comboBoxRankingTerm.Name = "comboBoxRankingTerm";
            this.comboBoxRankingTerm.Size = new System.Drawing.Size(146, 21);
            this.comboBoxRankingTerm.TabIndex = 5;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpKeyword(this.splitContainerMain, "Editing");
            this.helpProvider.SetHelpNavigator(this.splitContainerMain, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.tableLayoutPanelSelector);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerTermRepresentation);
            this.helpProvider.SetShowHelp(this.splitContainerMain, true);
            this.splitContainerMain.Size = new System.Drawing.Size(417, 345);
            this.splitContainerMain.SplitterDistance = 259;
            this.splitContainerMain.TabIndex = 2;
            // 
            // tableLayoutPanelSelector
            // 
            this.tableLayoutPanelSelector.ColumnCount = 2;
            this.tableLayoutPanelSelector.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.2518F));
            this.tableLayoutPanelSelector.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.7482F));
            this.tableLayoutPanelSelector.Controls.Add(this.buttonSynonym, 0, 0);
            this.tableLayoutPanelSelector.Controls.Add(this.buttonChild, 0, 1);
            this.tableLayoutPanelSelector.Controls.Add(this.buttonCopy, 0, 2);
            this.tableLayoutPanelSelector.Controls.Add(this.treeViewSynonym, 1, 0);
            this.tableLayoutPanelSelector.Controls.Add(this.treeViewChild, 1, 1);
            this.tableLayoutPanelSelector.Controls.Add(this.treeViewCopy, 1, 2);
            this.tableLayoutPanelSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSelector.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSelector.Name = "tableLayoutPanelSelector";
            this.tableLayoutPanelSelector.RowCount = 3;
            this.tableLayoutPanelSelector.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelSelector.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelSelector.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelSelector.Size = new System.Drawing.Size(417, 259);
            this.tableLayoutPanelSelector.TabIndex = 0;
            // 
            // buttonSynonym
            // 
            this.buttonSynonym.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSynonym.Location = new System.Drawing.Point(9, 9);
            this.buttonSynonym.Margin = new System.Windows.Forms.Padding(9);
            this.buttonSynonym.Name = "buttonSynonym";
            this.buttonSynonym.Size = new System.Drawing.Size(129, 68);
            this.buttonSynonym.TabIndex = 0;
            this.buttonSynonym.Text = "synonym";
            this.buttonSynonym.UseVisualStyleBackColor = true;
            this.buttonSynonym.Click += new System.EventHandler(this.buttonSynonym_Click);
            // 
            // buttonChild
            // 
            this.buttonChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonChild.Location = new System.Drawing.Point(9, 95);
            this.buttonChild.Margin = new System.Windows.Forms.Padding(9);
            this.buttonChild.Name = "buttonChild";
            this.buttonChild.Size = new System.Drawing.Size(129, 68);
            this.buttonChild.TabIndex = 1;
            this.buttonChild.Text = "child";
            this.buttonChild.UseVisualStyleBackColor = true;
            this.buttonChild.Click += new System.EventHandler(this.buttonChild_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCopy.Location = new System.Drawing.Point(9, 181);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(9);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(129, 69);
            this.buttonCopy.TabIndex = 2;
            this.buttonCopy.Text = "copy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // treeViewSynonym
            // 
            this.treeViewSynonym.BackColor = System.Drawing.SystemColors.Control;
            this.treeViewSynonym.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewSynonym.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSynonym.Location = new System.Drawing.Point(150, 3);
            this.treeViewSynonym.Name = "treeViewSynonym";
            this.treeViewSynonym.ShowPlusMinus = false;
            this.treeViewSynonym.Size = new System.Drawing.Size(264, 80);
            this.treeViewSynonym.TabIndex = 3;
            // 
            // treeViewChild
            // 
            this.treeViewChild.BackColor = System.Drawing.SystemColors.Control;
            this.treeViewChild.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewChild.Location = new System.Drawing.Point(150, 89);
            this.treeViewChild.Name = "treeViewChild";
            this.treeViewChild.ShowPlusMinus = false;
            this.treeViewChild.Size = new System.Drawing.Size(264, 80);
            this.treeViewChild.TabIndex = 4;
            // 
            // treeViewCopy
            // 
            this.treeViewCopy.BackColor = System.Drawing.SystemColors.Control;
            this.treeViewCopy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCopy.Location = new System.Drawing.Point(150, 175);
            this.treeViewCopy.Name = "treeViewCopy";
            this.treeViewCopy.ShowPlusMinus = false;
            this.treeViewCopy.Size = new System.Drawing.Size(264, 81);
            this.treeViewCopy.TabIndex = 5;
            // 
            // splitContainerTermRepresentation
            // 
            this.splitContainerTermRepresentation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTermRepresentation.Enabled = false;
            this.splitContainerTermRepresentation.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTermRepresentation.Name = "splitContainerTermRepresentation";
            // 
            // splitContainerTermRepresentation.Panel1
            // 
            this.splitContainerTermRepresentation.Panel1.Controls.Add(this.tableLayoutPanelMain);
            // 
            // splitContainerTermRepresentation.Panel2
            // 
            this.splitContainerTermRepresentation.Panel2.Controls.Add(this.tableLayoutPanelAdds);
            this.splitContainerTermRepresentation.Size = new System.Drawing.Size(417, 82);
            this.splitContainerTermRepresentation.SplitterDistance = 244;
            this.splitContainerTermRepresentation.TabIndex = 2;
            // 
            // tableLayoutPanelAdds
            // 
            this.tableLayoutPanelAdds.ColumnCount = 2;
            this.tableLayoutPanelAdds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAdds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelAdds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelAdds.Controls.Add(this.labelBroaderTerm, 0, 0);
            this.tableLayoutPanelAdds.Controls.Add(this.comboBoxBroaderTerm, 0, 1);
            this.tableLayoutPanelAdds.Controls.Add(this.comboBoxRankingTerm, 0, 3);
            this.tableLayoutPanelAdds.Controls.Add(this.labelRankingTerm, 0, 2);
            this.tableLayoutPanelAdds.Controls.Add(this.userControlHierarchySelectorBroaderTermID, 1, 1);
            this.tableLayoutPanelAdds.Controls.Add(this.userControlHierarchySelectorRankingTermID, 1, 3);
            this.tableLayoutPanelAdds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAdds.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelAdds.Name = "tableLayoutPanelAdds";
            this.tableLayoutPanelAdds.RowCount = 4;
            this.tableLayoutPanelAdds.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAdds.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAdds.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAdds.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAdds.Size = new System.Drawing.Size(169, 82);
            this.tableLayoutPanelAdds.TabIndex = 0;
            // 
            // userControlHierarchySelectorBroaderTermID
            // 
            this.userControlHierarchySelectorBroaderTermID.Location = new System.Drawing.Point(149, 16);
            this.userControlHierarchySelectorBroaderTermID.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.userControlHierarchySelectorBroaderTermID.Name = "userControlHierarchySelectorBroaderTermID";
            this.userControlHierarchySelectorBroaderTermID.Size = new System.Drawing.Size(14, 20);
            this.userControlHierarchySelectorBroaderTermID.TabIndex = 6;
            // 
            // userControlHierarchySelectorRankingTermID
            // 
            this.userControlHierarchySelectorRankingTermID.Location = new System.Drawing.Point(149, 58);
            this.userControlHierarchySelectorRankingTermID.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.userControlHierarchySelectorRankingTermID.Name = "userControlHierarchySelectorRankingTermID";
            this.userControlHierarchySelectorRankingTermID.Size = new System.Drawing.Size(14, 21);
            this.userControlHierarchySelectorRankingTermID.TabIndex = 7;
            // 
            // userControlDialogPanel
            // 
            this.userControlDialogPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.userControlDialogPanel.Location = new System.Drawing.Point(0, 345);
            this.userControlDialogPanel.Name = "userControlDialogPanel";
            this.userControlDialogPanel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.userControlDialogPanel.Size = new System.Drawing.Size(417, 27);
            this.userControlDialogPanel.TabIndex = 0;
            // 
            // FormCreateTerm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 372);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.userControlDialogPanel);
            this.helpProvider.SetHelpKeyword(this, "Editing");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCreateTerm";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Create a new term";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.tableLayoutPanelSelector.ResumeLayout(false);
            this.splitContainerTermRepresentation.Panel1.ResumeLayout(false);
            this.splitContainerTermRepresentation.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTermRepresentation)).EndInit();
            this.splitContainerTermRepresentation.ResumeLayout(false);
            this.tableLayoutPanelAdds.ResumeLayout(false);
            this.tableLayoutPanelAdds.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DiversityWorkbench.UserControlDialogPanel userControlDialogPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Label labelTerm;
        private System.Windows.Forms.TextBox textBoxTerm;
        private System.Windows.Forms.Label labelBroaderTerm;
        private System.Windows.Forms.ComboBox comboBoxBroaderTerm;
        private System.Windows.Forms.Label labelRankingTerm;
        private System.Windows.Forms.ComboBox comboBoxRankingTerm;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerTermRepresentation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAdds;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSelector;
        private System.Windows.Forms.Button buttonSynonym;
        private System.Windows.Forms.Button buttonChild;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.TreeView treeViewSynonym;
        private System.Windows.Forms.TreeView treeViewChild;
        private System.Windows.Forms.TreeView treeViewCopy;
        private DiversityWorkbench.UserControlHierarchySelector userControlHierarchySelectorBroaderTermID;
        private DiversityWorkbench.UserControlHierarchySelector userControlHierarchySelectorRankingTermID;
        private System.Windows.Forms.HelpProvider helpProvider;
    }
}
