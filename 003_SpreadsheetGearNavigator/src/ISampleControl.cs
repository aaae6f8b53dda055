namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Interface for Explorer sample controls.
    /// </summary>
    public interface ISampleControl
    {
	    /// <summary>
	    /// SampleManager does not use this; it handles sample controls only as UserControl.
	    /// </summary>
	    string CodePath { get;}
    }
}
