/*
 * Drives the main terminology window end to end against a test database, reaching private controls
 * through Reflection.Get and answering the forms a click opens with Dialogs.Answer callbacks. Each
 * test creates its own terminology under a Guid-suffixed name so its rows never collide with those
 * of other tests. The tests cover the three ways to start the window, how a terminology is drawn
 * as a tree, and how the three creation menus write terms and then select the new representation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiversityScientificTerms.Tests
{
    public class MainWindowTests
    {
        static ComboBox Terminologies(FormDiversityScientificTerms f) => Reflection.Get<ComboBox>(f, "comboBoxTerminology");
        static TreeView Tree(FormDiversityScientificTerms f) => Reflection.Get<TreeView>(f, "treeViewTerms");
        /// <summary>
        /// Tree nodes carry their representation's DataRow in Tag, which is how the tests read IDs
        /// and columns back from the window.
        /// </summary>
        static DataRow Row(TreeNode node) => (DataRow)node.Tag;
        static int Count(string table, string column, int ID) => Convert.ToInt32(Database.Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @p0", ID));

        /// <summary>
        /// Clicks a menu item and passes the callbacks to Dialogs.Answer, one for each form the
        /// click opens, in the order given.
        /// </summary>
        static void Menu(FormDiversityScientificTerms f, string item, params Action<Form>[] dialogs) =>
            Dialogs.Answer(() => Reflection.Get<ToolStripMenuItem>(f, item).PerformClick(), dialogs);

        /// <summary>
        /// Opens the hierarchy picker of the named selector, checks that no node in its tree is
        /// blank, selects the node with the given text and confirms with OK; Single makes the pick
        /// fail if the text is missing or occurs twice.
        /// </summary>
        static void PickInHierarchy(Form dialog, string selector, string text)
        {
            Button button = Reflection.Get<Button>(Reflection.Get<DiversityWorkbench.UserControlHierarchySelector>(dialog, selector), "buttonHierarchy");
            Dialogs.Answer(button.PerformClick, tree =>
            {
                TreeView view = tree.Controls.OfType<TreeView>().Single();
                Assert.DoesNotContain(Reflection.All(view.Nodes), n => n.Text == "");
                view.SelectedNode = Reflection.All(view.Nodes).Single(n => n.Text == text);
                tree.Controls.OfType<DiversityWorkbench.UserControlDialogPanel>().Single().buttonOK.PerformClick();
            });
        }

        [Fact]
        public void StartWithoutArgumentsListsTheTerminologiesAndShowsTheFirstOnesTerms()
        {
            int terminology = Database.Terminology("Start " + Guid.NewGuid());
            Database.Representation(terminology, Database.Term(terminology), "Term", "en");
            using (FormDiversityScientificTerms f = new FormDiversityScientificTerms())
            {
                // Without arguments the window must put the test database's connection string into
                // the shared DiversityWorkbench setting.
                Assert.Equal(Database.ConnectionString, DiversityWorkbench.Settings.ConnectionString);
                ComboBox combo = Terminologies(f);
                Assert.Equal(Convert.ToInt32(Database.Scalar("SELECT COUNT(*) FROM Terminology")), combo.Items.Count);
                // The first terminology is selected, and comparing it with MIN(DisplayText) shows
                // that the list starts with the lowest name.
                Assert.Equal(0, combo.SelectedIndex);
                Assert.Equal(Database.Scalar("SELECT MIN(DisplayText) FROM Terminology"), combo.Text);
                // The tree holds as many nodes, at any depth, as the selected terminology has
                // representations.
                Assert.Equal(Count("TermRepresentation", "TerminologyID", (int)combo.SelectedValue), Reflection.All(Tree(f).Nodes).Count());
            }
        }

        [Fact]
        public void StartWithARepresentationShowsItsTerminologyAsATree()
        {
            int terminology = Database.Terminology("Tree " + Guid.NewGuid());
            // family is a ranking term; root is ranked by it, and child is narrower than root with
            // only a Latin representation.
            int family = Database.Term(terminology, IsRankingTerm: true);
            Database.Representation(terminology, family, "family", "en");
            int root = Database.Term(terminology, RankingTermID: family);
            int rootEnglish = Database.Representation(terminology, root, "Animals", "en");
            Database.Representation(terminology, root, "Tiere", "de");
            int child = Database.Term(terminology, root);
            int childLatin = Database.Representation(terminology, child, "Canis", "la");
            using (FormDiversityScientificTerms f = new FormDiversityScientificTerms(childLatin))
            {
                Assert.Equal(terminology, Terminologies(f).SelectedValue);
                TreeNode selected = Tree(f).SelectedNode;
                Assert.Equal(childLatin, Row(selected).Field<int>("RepresentationID"));
                // A node's image comes from its language code.
                Assert.Equal(Term.LanguageImageIndex("la"), selected.ImageIndex);
                // The representations of a term side by side, its narrower terms under the first of them
                Assert.Equal(new[] { "Animals", "Tiere", "family" }, Tree(f).Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(rootEnglish, Row(selected.Parent).Field<int>("RepresentationID"));
                // Ranking-term nodes are drawn blue; other nodes are not.
                Assert.Equal(Color.Blue, Tree(f).Nodes[2].ForeColor);
                Assert.NotEqual(Color.Blue, selected.ForeColor);
            }
            // An ID that matches no representation opens the window with nothing selected.
            using (FormDiversityScientificTerms f = new FormDiversityScientificTerms(-1))
                Assert.Null(Tree(f).SelectedNode);
            // The program started with that ID alone opens the window on it and ends when it is closed
            TreeNode started = null;
            // Program.Main runs its own message loop, so the check runs on the first Idle event:
            // it records the selected node and closes the window, which ends Main, or it exits the
            // loop if no window exists so the test cannot hang.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Unsubscribing first keeps a later Idle event from running the check again.
                Application.Idle -= idle;
                FormDiversityScientificTerms main = Application.OpenForms.OfType<FormDiversityScientificTerms>().FirstOrDefault();
                if (main == null)
                {
                    Application.ExitThread();
                    return;
                }
                started = Tree(main).SelectedNode;
                main.Close();
            };
            Application.Idle += idle;
            // Main is non-public and static, so it is called by reflection with the representation
            // ID as its only argument.
            typeof(FormDiversityScientificTerms).Assembly.GetType("DiversityScientificTerms.Program").GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new[] { childLatin.ToString() } });
            Assert.Equal(childLatin, Row(started).Field<int>("RepresentationID"));
        }

        [Fact]
        public void StartWithServerAndPortOpensThatDatabase()
        {
            SqlConnectionStringBuilder given = new SqlConnectionStringBuilder(Database.ConnectionString);
            // The test data source is expected as server,port; the two parts are passed
            // separately, followed by the database name.
            string[] server = given.DataSource.Split(',');
            using (FormDiversityScientificTerms f = new FormDiversityScientificTerms(new[] { server[0], server[1], given.InitialCatalog }))
            {
                SqlConnectionStringBuilder used = new SqlConnectionStringBuilder(DiversityWorkbench.Settings.ConnectionString);
                // The window joins server and port with a comma again in the connection string it
                // stores.
                Assert.Equal(server[0] + "," + server[1], used.DataSource);
                Assert.Equal(given.InitialCatalog, used.InitialCatalog);
                Assert.NotEqual(0, Terminologies(f).Items.Count);
            }
        }

        [Fact]
        public void NewTermTakesTheBroaderAndRankingTermsPickedInTheHierarchy()
        {
            // Plants is broader than Trees, and genus is a separate ranking term, so each picker
            // has its own target.
            int terminology = Database.Terminology("New " + Guid.NewGuid());
            int broader = Database.Term(terminology);
            int start = Database.Representation(terminology, broader, "Plants", "en");
            int narrower = Database.Term(terminology, broader);
            Database.Representation(terminology, narrower, "Trees", "en");
            int rank = Database.Term(terminology, IsRankingTerm: true);
            Database.Representation(terminology, rank, "genus", "en");
            using (FormDiversityScientificTerms f = new FormDiversityScientificTerms(start))
            {
                f.Show();
                // Cancel writes nothing
                Menu(f, "toolStripMenuItemNewTerm", dialog =>
                {
                    Reflection.Get<TextBox>(dialog, "textBoxTerm").Text = "Oaks";
                    dialog.Controls.OfType<DiversityWorkbench.UserControlDialogPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
                });
                // Three terms exist (broader, narrower and the ranking term), so the cancelled
                // dialog added none.
                Assert.Equal(3, Count("Term", "TerminologyID", terminology));

                Menu(f, "toolStripMenuItemNewTerm", dialog =>
                {
                    Button ok = Reflection.Get<DiversityWorkbench.UserControlDialogPanel>(dialog, "userControlDialogPanel").buttonOK;
                    // OK stays disabled until a term text is entered.
                    Assert.False(ok.Enabled);
                    Reflection.Get<TextBox>(dialog, "textBoxTerm").Text = "Oaks";
                    Assert.True(ok.Enabled);
                    PickInHierarchy(dialog, "userControlHierarchySelectorBroaderTermID", "Trees");
                    PickInHierarchy(dialog, "userControlHierarchySelectorRankingTermID", "genus");
                    ok.PerformClick();
                });
                // After OK the window selects the new representation, whose row shows the start
                // representation's language, the picked broader and ranking terms, and that it is
                // not a ranking term.
                DataRow created = Row(Tree(f).SelectedNode);
                Assert.Equal("Oaks", created["DisplayText"]);
                Assert.Equal("en", created["LanguageCode"]);
                Assert.Equal(narrower, created["BroaderTermID"]);
                Assert.Equal(rank, created["RankingTermID"]);
                Assert.Equal(false, created["IsRankingTerm"]);
                // The selected row's TermID matches the one stored for Oaks in this terminology.
                Assert.Equal(created["TermID"], Database.Scalar("SELECT TermID FROM TermRepresentation WHERE DisplayText = 'Oaks' AND TerminologyID = @p0", terminology));
            }
        }

        [Fact]
        public void NewRankingTermOffersRankingTermsOnlyAsBroaderTerms()
        {
            int terminology = Database.Terminology("Ranks " + Guid.NewGuid());
            int start = Database.Representation(terminology, Database.Term(terminology), "Plants", "en");
            Database.Representation(terminology, Database.Term(terminology, IsRankingTerm: true), "family", "en");
            using (FormDiversityScientificTerms f = new FormDiversityScientificTerms(start))
            {
                f.Show();
                Menu(f, "toolStripMenuItemNewRankingTerm", dialog =>
                {
                    // The ranking-term dialog is drawn blue, like ranking nodes in the tree.
                    Assert.Equal(Color.Blue, dialog.ForeColor);
                    // Only ranking terms, after a blank entry for none, are offered as broader
                    // terms; Plants is not among them.
                    Assert.Equal(new[] { "", "family" }, ((DataTable)Reflection.Get<ComboBox>(dialog, "comboBoxBroaderTerm").DataSource).AsEnumerable().Select(r => r["DisplayText"].ToString()));
                    Reflection.Get<TextBox>(dialog, "textBoxTerm").Text = "genus";
                    Reflection.Get<DiversityWorkbench.UserControlDialogPanel>(dialog, "userControlDialogPanel").buttonOK.PerformClick();
                });
                Assert.Equal("genus", Tree(f).SelectedNode.Text);
                Assert.Equal(true, Row(Tree(f).SelectedNode)["IsRankingTerm"]);
                Assert.Equal(Color.Blue, Tree(f).SelectedNode.ForeColor);
            }
        }

        [Fact]
        public void SynonymChildAndCopyOfARepresentationFourLevelsDeep()
        {
            // The chain is Life, Animals, Mammals, Dogs, with Mammals also in German and Dogs
            // ranked by genus.
            int terminology = Database.Terminology("Deep " + Guid.NewGuid());
            int top = Database.Term(terminology);
            Database.Representation(terminology, top, "Life", "en");
            int upper = Database.Term(terminology, top);
            Database.Representation(terminology, upper, "Animals", "en");
            int middle = Database.Term(terminology, upper);
            Database.Representation(terminology, middle, "Mammals", "en");
            Database.Representation(terminology, middle, "Säugetiere", "de");
            int rank = Database.Term(terminology, IsRankingTerm: true);
            Database.Representation(terminology, rank, "genus", "en");
            int term = Database.Term(terminology, middle, RankingTermID: rank);
            int start = Database.Representation(terminology, term, "Dogs", "en");
            using (FormDiversityScientificTerms f = new FormDiversityScientificTerms(start))
            {
                f.Show();
                DataRow created = null;
                // Reselects the start node, opens the synonym, child or copy dialog, checks its
                // three previews, presses the given mode button and OK, then keeps the row of the
                // node the window selects afterwards.
                void create(string button, string text)
                {
                    Tree(f).SelectedNode = Reflection.All(Tree(f).Nodes).Single(n => Row(n).Field<int>("RepresentationID") == start);
                    Menu(f, "toolStripMenuItemSynonymChildCopy", dialog =>
                    {
                        // A brand-new term may take any language, one made off this term only those the terminology uses
                        Assert.Equal(new[] { "English", "German" }, ((DataTable)Reflection.Get<ComboBox>(dialog, "comboBoxLanguage").DataSource).AsEnumerable().Select(r => r["DisplayText"].ToString()));
                        Reflection.Get<TextBox>(dialog, "textBoxTerm").Text = text;
                        // Three levels: the walk stops below Life
                        TreeNode copyTop = Reflection.Get<TreeView>(dialog, "treeViewCopy").Nodes.Cast<TreeNode>().Single();
                        Assert.Equal("Animals", copyTop.Text);
                        // In the copy preview the new text sits beside Dogs, highlighted pink.
                        Assert.Equal(new[] { "Dogs", text }, copyTop.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                        Assert.Equal(Color.Pink, copyTop.Nodes[0].Nodes[1].BackColor);
                        // The child preview shows the new text nested under Dogs.
                        TreeNode child = Reflection.Get<TreeView>(dialog, "treeViewChild").Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Single();
                        Assert.Equal(new[] { "Dogs", text }, new[] { child.Text, child.Nodes.Cast<TreeNode>().Single().Text });
                        // The synonym preview lists the new text, prefixed with an equals sign and
                        // two spaces, as a sibling of Dogs.
                        Assert.Equal("=  " + text, Reflection.Get<TreeView>(dialog, "treeViewSynonym").Nodes[0].Nodes[0].Nodes[1].Text);
                        Reflection.Get<Button>(dialog, button).PerformClick();
                        Reflection.Get<DiversityWorkbench.UserControlDialogPanel>(dialog, "userControlDialogPanel").buttonOK.PerformClick();
                    });
                    created = Row(Tree(f).SelectedNode);
                    Assert.Equal(text, created["DisplayText"]);
                }
                // Copies and children are other terms, so the trees of the next dialog stay as they are
                create("buttonCopy", "Wolves");
                // A copy is a new term in the same place, with the same broader and ranking terms
                // as Dogs.
                Assert.NotEqual(term, created["TermID"]);
                Assert.Equal(middle, created["BroaderTermID"]);
                Assert.Equal(rank, created["RankingTermID"]);
                // A child is a new term whose broader term is the term of Dogs.
                create("buttonChild", "Terriers");
                Assert.NotEqual(term, created["TermID"]);
                Assert.Equal(term, created["BroaderTermID"]);
                // A synonym is only another representation of the existing term, so its TermID is
                // unchanged.
                create("buttonSynonym", "Hounds");
                Assert.Equal(term, created["TermID"]);
            }
        }
    }
}
