namespace QopsModule
{
    /// <summary>
    /// Selects reload tasks by task name, id and app id; each unset field is "*". Keys are name,
    /// id and appid, matched regardless of case; a value without a key is taken as the name.
    /// </summary>
    public class QlikSenseReloadTasksFilter
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public string AppId { get; set; }

        public static QlikSenseReloadTasksFilter FromString(string x)
        {
            var retVal = new QlikSenseReloadTasksFilter { Name = "*", Id = "*", AppId = "*" };
            foreach (var value in QlikViewPrepareFilter.SplitValues(x))
            {
                var data = QlikViewPrepareFilter.GetKeyValueFromFilter(value);
                switch (data.Item1?.ToLower())
                {
                    case "name":
                    case null:
                        retVal.Name = data.Item2;
                        break;
                    case "id":
                        retVal.Id = data.Item2;
                        break;
                    case "appid":
                        retVal.AppId = data.Item2;
                        break;
                }
            }
            return retVal;
        }

        public override string ToString()
        {
            return $"Name={Name},Id={Id},AppId={AppId}";
        }
    }
}
