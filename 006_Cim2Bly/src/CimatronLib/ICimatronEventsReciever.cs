namespace CimatronLib
{
    /// <summary>
    /// Riceve gli eventi di CimatronE inoltrati da CimAppEvents.
    /// </summary>
    public interface ICimatronEventsReciever
    {
        void OnCimatronReady();
        void OnCimatronClose();
    }
}
