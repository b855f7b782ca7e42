namespace QopsModule
{
    /// <summary>
    /// The summary of a sheet that its .json file in the Sheets folder holds.
    /// </summary>
    public class QSSheet
    {
        public QSSheet(string id)
        {
            Id = id;
        }

        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool Published { get; set; }
    }
}
