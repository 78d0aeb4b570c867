/*
 * Empty marker types, named for char16_t and char32_t.
 */
using vc.cppcli.attributes.o;
using vc.cppcli.modopts.o;



namespace vc.cppcli.modopts.o
{
    internal class IsChar16_t
    {
    }

    internal class IsChar32_t
    {
    }
}
