namespace AlriZa.DebugerVisualizer.Dataset.Engine
{
	// Row counts of a table by row state
	public class DataSourceInfoItem
	{
		public int Added { get; set; }
		public int Deleted { get; set; }
		public int Modified { get; set; }
		public int Unchanged { get; set; }
	}
}
