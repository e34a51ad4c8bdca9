using DiversityWorkbench;
using DiversityWorkbench.Forms;
using DiversityWorkbench.UserControls;
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;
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
    }
}
