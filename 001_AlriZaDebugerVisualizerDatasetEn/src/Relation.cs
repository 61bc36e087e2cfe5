namespace AlriZa.DebugerVisualizer.Dataset.Engine
{
	// One column pair of a relation, seen from the table of the content window
	public class Relation
	{
		public Relation(string tableName, string fieldName, string foreignFieldName, bool sourceIsPrimary)
		{
			TableName = tableName;
			FieldName = fieldName;
			ForeignFieldName = foreignFieldName;
			SourceIsPrimary = sourceIsPrimary;
		}

		// The related table
		public string TableName { get; private set; }

		// The column of this table
		public string FieldName { get; private set; }

		// The column of the related table
		public string ForeignFieldName { get; private set; }

		// True when this table is the parent of the relation
		public bool SourceIsPrimary { get; private set; }
	}
}
