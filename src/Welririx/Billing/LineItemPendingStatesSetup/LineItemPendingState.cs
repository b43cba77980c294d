namespace Welririx.Billing
{
    /// <summary>
    /// The pending processes a line item can enter: the rows and the columns of the Pending States Agency Setup.
    /// </summary>
    public enum LineItemPendingState
    {
        /// <summary>
        /// Values 0 to 5 index both the rows and the columns of the setup grid.
        /// </summary>
        Arrangement,
        Bankruptcy,
        Collection,
        Dispute,
        Lien,
        Variant
    }
}
