/*
 * Declares the server-side fields of the pending-states setup page: the form and a six by six grid
 * of drop-down boxes, one for each pair of pending states. Page_Load does nothing.
 * PendingStatesAgencySetupApplet fills and reads these drop-downs by name, building each name from
 * "ddb", a state name, the row index and the column index.
 */
namespace Welririx.Billing
{
	using System;
	using System.Web.UI.HtmlControls;
	using Welririx.UI.Web.Controls;

	/// <summary>
	/// Description:   aspx page class for PendingStatesAgencySetup Applet.<br/>
	/// </summary>
	public class PendingStatesAgencySetup : Welririx.UI.Web.Controls.Page
	{
		#region Windows Form Designer generated fields

		protected HtmlForm form1;
        /// <summary>
        /// Each group of six shares one row state. The first digit repeats the group's row
        /// (Arrangement 0 through Variant 5), and the second digit is the column from 0 to 5. So
        /// the fields ending in 00, 11, 22, 33, 44 and 55 are the diagonal cells, which the applet
        /// empties.
        /// </summary>
        protected DropDownBox ddbArrangement00;
        protected DropDownBox ddbArrangement01;
        protected DropDownBox ddbArrangement02;
        protected DropDownBox ddbArrangement03;
        protected DropDownBox ddbArrangement04;
        protected DropDownBox ddbArrangement05;
        protected DropDownBox ddbBankruptcy10;
        protected DropDownBox ddbBankruptcy11;
        protected DropDownBox ddbBankruptcy12;
        protected DropDownBox ddbBankruptcy13;
        protected DropDownBox ddbBankruptcy14;
        protected DropDownBox ddbBankruptcy15;
        protected DropDownBox ddbCollection20;
        protected DropDownBox ddbCollection21;
        protected DropDownBox ddbCollection22;
        protected DropDownBox ddbCollection23;
        protected DropDownBox ddbCollection24;
        protected DropDownBox ddbCollection25;
        protected DropDownBox ddbDispute30;
        protected DropDownBox ddbDispute31;
        protected DropDownBox ddbDispute32;
        protected DropDownBox ddbDispute33;
        protected DropDownBox ddbDispute34;
        protected DropDownBox ddbDispute35;
        protected DropDownBox ddbLien40;
        protected DropDownBox ddbLien41;
        protected DropDownBox ddbLien42;
        protected DropDownBox ddbLien43;
        protected DropDownBox ddbLien44;
        protected DropDownBox ddbLien45;
        protected DropDownBox ddbVariant50;
        protected DropDownBox ddbVariant51;
        protected DropDownBox ddbVariant52;
        protected DropDownBox ddbVariant53;
        protected DropDownBox ddbVariant54;
        protected DropDownBox ddbVariant55;

	
		#endregion
		
		#region Web Form Designer generated code
		
		/// <summary>
		/// On Page Load
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e) 
		{			
		}

		#endregion
	}
}
