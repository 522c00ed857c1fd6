using System.Xml.Serialization;
using System.Collections;

namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Entity of processed data model, number of data points and quality percentage of a processed dataset
	/// </summary>
	public class ProcessedDataset
	{
		/// <summary>
		/// Entity name of the processed data model this dataset belongs to.
		/// </summary>
		private string mEntity = string.Empty;
		private int mNumPoints = 0;
		private float mQuality = 0.0f;

		public ProcessedDataset()
		{
		}

		public string Entity
		{
			get { return mEntity; }
			set { mEntity = value; }
		}

		public int NumPoints
		{
			get { return mNumPoints; }
			set { mNumPoints = value; }
		}

		/// <summary>
		/// Quality percentage of the dataset.
		/// </summary>
		public float Quality
		{
			get { return mQuality; }
			set { mQuality = value; }
		}
	}

	/// <summary>
	/// Processed datasets
	/// </summary>
	[XmlInclude(typeof(ProcessedDataset))]
	public class ProcessedDatasets : ArrayList
	{
		public ProcessedDatasets()
		{
		}
	}
}
