namespace Welririx.Billing
{
    /// <summary>
    /// The codes of the pending processes: Arrangement, Bankruptcy, Collection, Dispute, Lien (Z), Variant.
    /// </summary>
    public enum LineItemPendingStatus
    {
        /// <summary>
        /// Member names are stored. The order matches LineItemPendingState, index for index.
        /// </summary>
        A,
        B,
        C,
        D,
        Z,
        V
    }
}
