using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Interop.UI2TypeLib;
using InterDtmShared.UI2;

namespace SyneNo.UI2.MainUI.Views
{
    // No COM visibility
    internal class MainOperationViewUserControl : ViewUserControlBase
    {
		private System.ComponentModel.IContainer components;

        public MainOperationViewUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		/// <summary>
		/// Uses the same first name that MainUserControl passes to StartAngularApp, so the view
		/// loads its page from the same app.
		/// </summary>
		protected override string GetAngularAppRelativeUrl()
		{	
			return BuildAngularAppRelativeUrl("SyneNoMainUI", "MainOperationAngularApp");
		}

      

		#region Component Designer generated code
		/// <summary> 
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Designer generated code
		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
        private void InitializeComponent()
        {
          components = new System.ComponentModel.Container();
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

		#endregion
	}
}
