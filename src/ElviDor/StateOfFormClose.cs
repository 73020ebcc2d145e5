namespace ElviDor
{
    /// <summary>
    /// Enum of form close type
    /// </summary>
    public enum StateOfFormClose

    {
        /// <summary>
        /// exit system
        /// </summary>
        Exit,
        /// <summary>
        /// cancel
        /// </summary>
        Cancel,
        /// <summary>
        /// enter system
        /// </summary>
        Close,
        /// <summary>
        /// hide form
        /// </summary>
        Hide,
        /// <summary>
        /// No action
        /// </summary>
        None
    }
}
