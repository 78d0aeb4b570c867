/*
 * Five managed classes each hold one raw pointer to a native struct in a public field that the
 * constructor sets. None of them allocates, copies or frees the pointed-to data, so its lifetime
 * is kept by other code.
 */
using SolveLin;

internal class HoleFacesRuleW
{
    /// <summary>
    /// Holds the raw pointer exactly as passed in, without any null check.
    /// </summary>
    public unsafe HoleFacesRule* HoleFacesRulePtr;

    public unsafe HoleFacesRuleW(HoleFacesRule* hfr_)
    {
        HoleFacesRulePtr = hfr_;
    }
}

internal class ThreadDefW
{
    public unsafe ThreadDef* thrDef;

    public unsafe ThreadDefW(ThreadDef* thrDef_)
    {
        thrDef = thrDef_;
    }
}

internal class DescrizioneFFW
{
    public unsafe DescrizioneFF* DescrizioneFFPtr;

    public unsafe DescrizioneFFW(DescrizioneFF* dff_)
    {
        DescrizioneFFPtr = dff_;
    }
}

internal class StrategyW
{
    public unsafe Strategy* StrategyPtr;

    public unsafe StrategyW(Strategy* dff_)
    {
        StrategyPtr = dff_;
    }
}

internal class WorkingPhaseW
{
    public unsafe WorkingPhase* WorkingPhasePtr;

    public unsafe WorkingPhaseW(WorkingPhase* dff_)
    {
        WorkingPhasePtr = dff_;
    }
}
