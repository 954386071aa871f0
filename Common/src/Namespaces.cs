// Namespaces that files of this project import but that declare nothing yet. An empty declaration
// lets the using directives resolve.
namespace Common.DB
{
}

namespace Common.Enums
{
}

namespace Common.Models
{
}

namespace Log
{
}
