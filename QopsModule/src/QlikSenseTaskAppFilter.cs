namespace QopsModule
{
    /// <summary>
    /// Selects the apps whose reload tasks are looked at, parsed as AppFilter does.
    /// </summary>
    public class QlikSenseTaskAppFilter : AppFilter
    {
        public static new QlikSenseTaskAppFilter FromString(string x)
        {
            var filter = AppFilter.FromString(x);
            return new QlikSenseTaskAppFilter { Name = filter.Name, Id = filter.Id, Owner = filter.Owner, Stream = filter.Stream };
        }
    }
}
