/*
 * An owner reference identified by user directory and user id; QrsOwnerFull extends it.
 */
namespace QopsModule
{
    public class QrsOwner
    {
        public string userDirectory { get; set; }
        public string userId { get; set; }
    }
}
