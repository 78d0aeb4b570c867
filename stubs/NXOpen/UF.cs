// Stand-in for NX's Open C wrappers (NXOpen.UF): the session's object statuses and error messages.
namespace NXOpen.UF
{
    public static class UFConstants
    {
        public const int UF_OBJ_DELETED = 0;
        public const int UF_OBJ_CONDEMNED = 1;
        public const int UF_OBJ_ALIVE = 2;
    }

    public class UFSession
    {
        static UFSession theUfSession;

        UFSession() { }

        public static UFSession GetUFSession() => theUfSession ??= new UFSession();

        public UFObj Obj { get; } = new UFObj();

        public UFUf UF { get; } = new UFUf();
    }

    public class UFObj
    {
        /// <summary>Alive, condemned (a dead component) or deleted (no such object).</summary>
        public int AskStatus(Tag tag) =>
            Session.Get(tag) is Assemblies.Component c ? (c.Dead ? UFConstants.UF_OBJ_CONDEMNED : UFConstants.UF_OBJ_ALIVE)
            : Session.Get(tag) != null ? UFConstants.UF_OBJ_ALIVE : UFConstants.UF_OBJ_DELETED;
    }

    public class UFUf
    {
        public void GetFailMessage(int errorCode, out string message)
        {
            message = errorCode == 0 ? "No error" : "Error " + errorCode + " of the NX stand-in";
        }
    }
}
