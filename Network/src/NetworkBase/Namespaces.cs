// Namespaces that files of this part import but that declare nothing yet. An empty declaration
// lets the using directives resolve.
namespace NetworkBase
{
}
