/*
 * Properties an app filter exposes: id, name, owner, published flag and stream.
 */
namespace QopsModule.Helpers
{
    public interface IAppFilter
    {
        string Id { get; set; }
        string Name { get; set; }
        QopsOwner Owner { get; set; }
        bool Published { get; set; }
        string Stream { get; set; }
    }
}
