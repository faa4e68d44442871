// ChapterCollection (004) imports these two namespaces; nothing in them is used, so they are
// only declared here.
namespace CYVEREX.Utilities.Text
{
}

namespace CYVEREX.Utilities.Common
{
}
