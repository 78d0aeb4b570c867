using vc.cppcli.attributes.o;
using vc.cppcli.modopts.o;



namespace std
{
}
