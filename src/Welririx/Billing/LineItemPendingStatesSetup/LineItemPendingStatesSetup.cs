namespace Welririx.Billing
{
    /// <summary>
    /// The actions on the other pending states when a line item enters one pending process: a row of LINEITEMPENDINGSTATESSETUP.
    /// </summary>
    public class LineItemPendingStatesSetup : ILineItemPendingStatesSetup
    {
        #region Public Properties
        /// <summary>
        /// Saved as the code's member name, e.g. Z for Lien. The actions are saved as names like
        /// NoAction and parsed back by name.
        /// </summary>
        public LineItemPendingStatus PendingProcess { get; set; }
        public LineItemPendingStateAction ArrangementAction { get; set; }
        public LineItemPendingStateAction BankruptcyAction { get; set; }
        public LineItemPendingStateAction CollectionsAction { get; set; }
        public LineItemPendingStateAction DisputeAction { get; set; }
        public LineItemPendingStateAction LienAction { get; set; }
        public LineItemPendingStateAction VariantAction { get; set; }
        #endregion Public Properties
    }
}
