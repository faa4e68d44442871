using System.Web;

namespace CYVEREX.Utilities
{
}
