/*
 * An about dialog built on the workbench's shared about form, showing this application's assembly
 * description. The constructor creates the component container, calls the inherited setSeize, then
 * copies the description into the label.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DiversityScientificTerms
{
	public class FormAbout : DiversityWorkbench.FormAbout
    {
        private System.ComponentModel.IContainer components;

		#region Form
		public FormAbout()
		{
            InitializeComponent();
            base.setSeize();
			this.setDescription();
		}
        #endregion

        #region Methods
		protected void setDescription()
		{
			// This is the assembly holding this class, so the description comes from this
			// application rather than from the assembly defining the base form.
			Assembly assm = Assembly.GetExecutingAssembly();
			// Without the attribute the label keeps the text it already had.
			if(Attribute.IsDefined(assm, typeof(AssemblyDescriptionAttribute)))
			{
				AssemblyDescriptionAttribute attrib = (AssemblyDescriptionAttribute)
					Attribute.GetCustomAttribute(assm, typeof (AssemblyDescriptionAttribute));
				if(attrib != null)
				{
					this.labelDescription.Text = attrib.Description;
				}
			}
		}
        #endregion

        #region Dispose
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit dispose, not from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
	}
}
