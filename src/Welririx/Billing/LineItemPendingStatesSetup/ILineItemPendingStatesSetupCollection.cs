namespace Welririx.Billing
{
    #region Using Directives
    using Welririx.Core;
    #endregion

    /// <summary>
    /// The pending states setups of all pending processes.
    /// </summary>
    public interface ILineItemPendingStatesSetupCollection
    {
        int Count { get; }
        /// <summary>
        /// Items are ILineItemPendingStatesSetup instances returned as object, so callers have to
        /// cast them.
        /// </summary>
        object this[int p_iIndex] { get; }

        /// <summary>
        /// Gets or sets how many setups Load reads at the most; 0 for all.
        /// </summary>
        int MaxRecords { get; set; }

        /// <summary>
        /// Replaces the setups with those stored.
        /// </summary>
        Result Load();

        /// <summary>
        /// Adds a setup.
        /// </summary>
        Result Add(ILineItemPendingStatesSetup p_objLineItemPendingStatesSetup);

        /// <summary>
        /// Replaces the stored setups with these.
        /// </summary>
        Result SaveLineItemPendingStatesSetup();
    }
}
