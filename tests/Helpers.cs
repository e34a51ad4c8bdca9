using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share one database and open windows: they run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiversityScientificTerms.Tests
{
    /// <summary>
    /// Test data in the database that the program's own configuration names (the stand-in on this machine)
    /// </summary>
    static class Database
    {
        public static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["DiversityScientificTerms.Properties.Settings.DiversityScientificTerms_TestConnectionString"].ConnectionString;

        static Database()
        {
            // Mono's settings provider reads the entry assembly's .config, which under the test runner is not
            // the program's: the program's setting gets the value of the program's configuration here, and the
            // dialogs tested alone the connection string that the main window hands them.
            Type settings = typeof(FormCreateTerm).Assembly.GetType("DiversityScientificTerms.Properties.Settings");
            ((ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null))["DiversityScientificTerms_TestConnectionString"] = ConnectionString;
            DiversityWorkbench.Settings.ConnectionString = ConnectionString;
        }

        /// <summary>
        /// Runs SQL whose values are bound as @p0, @p1, …
        /// </summary>
        public static object Scalar(string SQL, params object[] values)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(SQL, con);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        static int Insert(string SQL, params object[] values) => Convert.ToInt32(Scalar(SQL + "; SELECT SCOPE_IDENTITY()", values));

        public static int Terminology(string DisplayText) => Insert("INSERT INTO Terminology (DisplayText) VALUES (@p0)", DisplayText);

        public static int Term(int TerminologyID, int? BroaderTermID = null, bool IsRankingTerm = false, int? RankingTermID = null) =>
            Insert("INSERT INTO Term (TerminologyID, BroaderTermID, RankingTermID, IsRankingTerm) VALUES (@p0, @p1, @p2, @p3)", TerminologyID, BroaderTermID, RankingTermID, IsRankingTerm);

        public static int Representation(int TerminologyID, int TermID, string DisplayText, string LanguageCode) =>
            Insert("INSERT INTO TermRepresentation (TerminologyID, TermID, DisplayText, LanguageCode) VALUES (@p0, @p1, @p2, @p3)", TerminologyID, TermID, DisplayText, LanguageCode);
    }

    static class Reflection
    {
        /// <summary>
        /// A field of an object, private or not, declared by its class or a base class
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
    }

    /// <summary>
    /// Answers the modal dialogs that an action opens, one handler a dialog, in the order they open
    /// </summary>
    static class Dialogs
    {
        public static void Answer(Action open, params Action<Form>[] handlers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
            HashSet<Form> seen = new HashSet<Form>();
            Exception error = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                    if (dialog == null)
                        return;
                    seen.Add(dialog);
                    try
                    {
                        queue.Dequeue()(dialog);
                    }
                    catch (Exception ex)
                    {
                        error = error ?? ex;
                        dialog.DialogResult = DialogResult.Abort;
                    }
                };
                timer.Start();
                open();
            }
            if (error != null)
                throw new Exception("A dialog's handler failed", error);
            Assert.Empty(queue);
        }
    }
}
