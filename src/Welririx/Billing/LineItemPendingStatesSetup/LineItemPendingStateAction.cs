namespace Welririx.Billing
{
    /// <summary>
    /// What happens to a pending state when a line item enters another pending process.
    /// </summary>
    public enum LineItemPendingStateAction
    {
        /// <summary>
        /// Stored by member name, so renaming a member breaks reading saved rows.
        /// </summary>
        NoAction,
        Update,
        Remove
    }
}
