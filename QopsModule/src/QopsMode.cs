/*
 * Target platform; values are explicit, with QlikSense 1, QlikView 2 and QlikSaaS 3.
 */
namespace QopsModule
{
    public enum QopsMode
    {
        QlikSaaS = 3,
        QlikView = 2,
        QlikSense = 1,
    }
}
