namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Graph annotation type codes for the chart's PeAnnotation.Graph.Type, the same codes that
	/// PipeControl names: MOVE and LINE begin a line (LINE drawn heavier); LINE_TO, LINE_END,
	/// PLOT and SHOW_GRAPH_GROUP_LABEL extend it to their point, and the colour set on any entry
	/// of a line colours all of it.
	/// </summary>
	public enum GraphAnnotationTypes
	{
		MOVE = 38,
		LINE = 44,
		LINE_TO = 45,
		LINE_END = 45,
		PLOT = 45,
		SHOW_GRAPH_GROUP_LABEL = 45
	}
}
