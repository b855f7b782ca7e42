/*
 * Selects a line ending: CRLF is value 0 and LF is value 1.
 */
namespace QopsModule
{
    public enum EOLStyle
    {
        CRLF = 0,
        LF = 1,
    }
}
