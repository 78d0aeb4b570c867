/*
 * Two empty marker classes with parameterless constructors and no state.
 */
namespace vc.cppcli.modopts.bh
{
	internal class IsChar16_t
	{
        public IsChar16_t()
		{
		}
	}

	internal class IsChar32_t
	{
        public IsChar32_t()
		{
		}
	}
}
