namespace Welririx.Billing
{
    /// <summary>
    /// The actions on the other pending states when a line item enters one pending process.
    /// </summary>
    public interface ILineItemPendingStatesSetup
    {
        /// <summary>
        /// PendingProcess is the process being entered. Each Action property below is applied to
        /// the named state when a line item enters that process.
        /// </summary>
        LineItemPendingStatus PendingProcess { get; set; }
        LineItemPendingStateAction ArrangementAction { get; set; }
        LineItemPendingStateAction BankruptcyAction { get; set; }
        LineItemPendingStateAction CollectionsAction { get; set; }
        LineItemPendingStateAction DisputeAction { get; set; }
        LineItemPendingStateAction LienAction { get; set; }
        LineItemPendingStateAction VariantAction { get; set; }
    }
}
