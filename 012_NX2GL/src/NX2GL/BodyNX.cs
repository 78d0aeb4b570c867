namespace NX2GL
{
    /// <summary>A body of a set (a body to clamp or the stock), an occurrence or the displayed
    /// part's own.</summary>
    public class BodyNX
    {
        public NXOpen.Body B;

        public BodyNX(NXOpen.Body B_)
        {
            B = B_;
        }

        public void Dispose()
        {
            B = null;
        }
    }
}
