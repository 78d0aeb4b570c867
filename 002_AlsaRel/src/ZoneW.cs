using System;

/// <summary>
/// Pairs a native zone pointer with an index so the zone can be listed by its text.
/// </summary>
internal class ZoneW
{
    public int index;
    public unsafe MileLinGL.Zone* zone;

    public unsafe ZoneW(MileLinGL.Zone* zone_, int index_)
    {
        zone = zone_;
        index = index_;
    }

    public override unsafe string ToString()
    {
        // Reads the record's first int, so a value of 5 gives "Zone 5".
        string text = "Zone " + *(int*)zone;
        GC.KeepAlive(this);
        return text;
    }
}
