namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Interface for categories of samples.
    /// </summary>
    public interface ISampleCategory
    {
        /// <summary>
        /// Every shown implementation returns a page path under Documentation.
        /// </summary>
        string DocPath { get;}
    }
}
