namespace NX2GL
{
    /// <summary>The NX entry: writes the displayed part's sets as PS_*.bly and starts GuideLine.</summary>
    public class NX2GLMain
    {
        public static int Main(string[] args)
        {
            new NX2GL_().EsportaSets();
            return 0;
        }

        public static int GetUnloadOption(string arg) { return (int)NXOpen.Session.LibraryUnloadOption.Immediately; }
    }
}
