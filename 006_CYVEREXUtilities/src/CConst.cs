/*
 * Shared constants: the pack header text and the not-found index value.
 */
namespace CYVEREX.Utilities
{
    public class CConst
    {
        public const string MyVersion = "TW PACK FILE 1.0";
        public const int INVALID = -1;
        public CConst()
        {
        }
    }
}
