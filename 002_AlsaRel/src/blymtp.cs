/// <summary>
/// Wraps unmanaged structs in managed reference objects. Each class holds one raw pointer (two in
/// MacchinaEParametriW), and its constructor copies the pointer unchanged. None of them frees,
/// checks or copies what it points to, so the pointee must outlive the wrapper and stays the
/// allocator's responsibility.
/// </summary>
internal unsafe class ThreatmentW
{
    public Threatment* thr;

    public ThreatmentW(Threatment* thr_)
    {
        this.thr = thr_;
    }
}

internal unsafe class MaterialProW
{
    public MaterialPro* dmpro;

    public MaterialProW(MaterialPro* dmpro_)
    {
        this.dmpro = dmpro_;
    }
}

internal unsafe class AssemblatoW
{
    public Assemblato* ass;

    public AssemblatoW(Assemblato* ass_)
    {
        this.ass = ass_;
    }
}

internal unsafe class MacchinaEParametriW
{
    /// <summary>
    /// Stores two independent pointers as given. Nothing here ties their lifetimes together.
    /// </summary>
    public Assemblato* ass;
    public MacchinaEParametri* mep;

    public MacchinaEParametriW(Assemblato* ass_, MacchinaEParametri* mep_)
    {
        this.ass = ass_;
        this.mep = mep_;
    }
}

internal unsafe class datiMacchinaW
{
    public datiMacchina* dm;

    public datiMacchinaW(datiMacchina* dm_)
    {
        this.dm = dm_;
    }
}

internal unsafe class datiHolderW
{
    public datiHolder* dh;

    public datiHolderW(datiHolder* dh_)
    {
        this.dh = dh_;
    }
}

internal unsafe class datiShankW
{
    public datiShank* dsh;

    public datiShankW(datiShank* dsh_)
    {
        this.dsh = dsh_;
    }
}

internal unsafe class datiCutterW
{
    public datiCutter* dcu;

    public datiCutterW(datiCutter* dcu_)
    {
        this.dcu = dcu_;
    }
}

internal unsafe class DatiGunW
{
    public DatiGun* dg;

    public DatiGunW(DatiGun* dg_)
    {
        this.dg = dg_;
    }
}

internal unsafe class limitsS
{
    /// <summary>
    /// Only the start address is kept, with no length, so the code using it must know how many
    /// doubles are readable.
    /// </summary>
    public double* limits;

    public limitsS(double* limits_)
    {
        this.limits = limits_;
    }
}
