namespace SamplePoint
{
	/// <summary>
	/// One measurement slot of Form1.Meas.
	/// </summary>
	public class MData
	{
	}
}
