/*
 * Exercises FormCreateTerm against the test database. A dialog opened with a term ID and NewTerm
 * mode switches to copying and offers only languages the terminology already uses. A dialog whose
 * term queries fail, because the Term table has been renamed, still opens, leaves the broader-term
 * choices empty and appends the database error to ErrorLog.txt.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiversityScientificTerms.Tests
{
    public class FormCreateTermTests
    {
        [Fact]
        public void WithATermIDOnlyItMakesACopyInALanguageTheTerminologyUses()
        {
            int terminology = Database.Terminology("Copy " + Guid.NewGuid());
            int term = Database.Term(terminology);
            Database.Representation(terminology, term, "Hunde", "de");
            Database.Representation(terminology, term, "Dogs", "en");
            // The mode is passed as NewTerm, yet the form reports CopyTerm because a term ID is
            // supplied.
            using (FormCreateTerm f = new FormCreateTerm(terminology, term, null, "Hunde", "de", FormCreateTerm.CopyMode.NewTerm))
            {
                Assert.Equal(FormCreateTerm.CopyMode.CopyTerm, f.Copy_Mode);
                ComboBox comboBoxLanguage = Reflection.Get<ComboBox>(f, "comboBoxLanguage");
                Assert.Equal(new[] { "English", "German" }, ((DataTable)comboBoxLanguage.DataSource).AsEnumerable().Select(r => r["DisplayText"].ToString()));
                Assert.Equal("de", f.LanguageCode);
                Assert.True(Reflection.Get<SplitContainer>(f, "splitContainerMain").Panel1Collapsed);
                f.Show();
                TextBox textBoxTerm = Reflection.Get<TextBox>(f, "textBoxTerm");
                Assert.True(textBoxTerm.Enabled);
                // A partial name matches no item, so the selection stays on German.
                comboBoxLanguage.Text = "Engl";
                Assert.Equal("German", comboBoxLanguage.Text);
                textBoxTerm.Text = "Wölfe";
                // Typing a term text is what enables OK.
                Assert.True(Reflection.Get<DiversityWorkbench.UserControlDialogPanel>(f, "userControlDialogPanel").buttonOK.Enabled);
                Assert.Equal("Wölfe", f.DisplayText);
            }
        }

        [Fact]
        public void AFailedLoadOfTheTermListsIsLoggedAndTheDialogStillOpens()
        {
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DiversityWorkbench", "ErrorLog.txt");
            // Only the bytes appended after this offset are read back later, so older log entries
            // cannot satisfy the check.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            int terminology = Database.Terminology("Failed " + Guid.NewGuid());
            // Renaming the table makes every query on Term fail; the finally block restores it so
            // other tests see the normal schema.
            Database.Scalar("ALTER TABLE Term RENAME TO TermHidden");
            try
            {
                using (FormCreateTerm f = new FormCreateTerm(terminology, null, null, "", "", FormCreateTerm.CopyMode.NewTerm))
                {
                    f.Show();
                    Assert.True(f.Visible);
                    Assert.Null(Reflection.Get<ComboBox>(f, "comboBoxBroaderTerm").DataSource);
                    Assert.Null(f.BroaderTermID);
                }
            }
            finally
            {
                Database.Scalar("ALTER TABLE TermHidden RENAME TO Term");
            }
            string written;
            using (FileStream s = File.OpenRead(log))
            {
                s.Position = before;
                written = new StreamReader(s).ReadToEnd();
            }
            Assert.Contains("\"term\" does not exist", written);
        }
    }
}
