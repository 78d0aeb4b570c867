// Stand-in for Cimatron E's automation interfaces (interop.CimatronE, interop.CimBaseAPI,
// interop.CIMMiscAPI, interop.CimNcAPI): the application, its PDM, documents, commands and events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using interop.CimBaseAPI;

namespace interop.CimatronE
{
    public enum DocumentEnumType { cmPart, cmAssembly, cmDrawing }

    [Guid("44E2DCBB-F4FA-11D3-B77C-00105ACCAE9F")]
    public interface _IApplicationEvents
    {
        void OnReady();
        void OnClose();
    }

    public interface IApplication
    {
        interop.CIMMiscAPI.DI GetDI();
        IPdm GetPdm();
        IPoolCommands GetPoolCommands();
    }

    public interface IPdm
    {
        object GetOpenDocuments();
        ICimDocument OpenDocument(string path);
        ICimDocument GetDocumentByPath(string path);
        void RetriveDocAttribute(string pid, ref object attributes, string user);
    }

    public interface ICimDocument
    {
        string PID { get; }
        DocumentEnumType Type { get; }
        void Close(int save);
    }

    public interface IPoolCommands { ICimCommand GetCommand(string group, string name); }

    public interface ICimCommand { void Execute(); }

    /// <summary>The running session: one a process, started by the first program that asks for it.</summary>
    internal class Application : IApplication, IConnectionPointContainer, IConnectionPoint, IPdm, IPoolCommands, ICimCommand
    {
        internal static Application Running;
        readonly Dictionary<int, _IApplicationEvents> sinks = new Dictionary<int, _IApplicationEvents>();
        int nextCookie = 1;

        public interop.CIMMiscAPI.DI GetDI() => new interop.CIMMiscAPI.DI();
        public IPdm GetPdm() => this;
        public IPoolCommands GetPoolCommands() => this;

        // PDM: the open documents (in one group), documents read from their files.
        public object GetOpenDocuments() => new object[] { Session.OpenDocuments().ToArray() };

        public ICimDocument OpenDocument(string path)
        {
            var d = DocumentFile.Read(path);
            Session.Open(d.Path);
            return new CimDocument(d);
        }

        public ICimDocument GetDocumentByPath(string path) => new CimDocument(DocumentFile.Read(path));

        public void RetriveDocAttribute(string pid, ref object attributes, string user) =>
            attributes = DocumentFile.Read(pid).Attributes.Select(a => (IDocAttribute)new DocAttribute(a.Key, a.Value)).ToArray();

        // Commands: Application/Exit closes every document and the session, then tells the sinks.
        public ICimCommand GetCommand(string group, string name) => group == "Application" && name == "Exit" ? this : null;

        public void Execute()
        {
            Session.CloseAll();
            Running = null;
            foreach (var sink in sinks.Values.ToList()) sink.OnClose();
        }

        // Events: the session is up, so a sink is told it is ready as soon as it connects.
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) =>
            ppCP = riid == typeof(_IApplicationEvents).GUID ? this : null;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            var sink = (_IApplicationEvents)pUnkSink;
            sinks[pdwCookie = nextCookie++] = sink;
            sink.OnReady();
        }

        public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);
        public void GetConnectionInterface(out Guid pIID) => pIID = typeof(_IApplicationEvents).GUID;
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
    }

    internal class CimDocument : ICimDocument
    {
        readonly DocumentFile file;
        public CimDocument(DocumentFile file) { this.file = file; }
        public string PID => file.Path;
        public DocumentEnumType Type => file.Type;
        public void Close(int save) => Session.Close(file.Path);
    }
}

namespace interop.CimBaseAPI
{
    public interface IDocAttribute
    {
        string Name { get; }
        object Value { get; }
    }

    internal class DocAttribute : IDocAttribute
    {
        public DocAttribute(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }
}

namespace interop.CIMMiscAPI
{
    /// <summary>The document interface handle; the suite only keeps it.</summary>
    public class DI { }
}

namespace interop.CimNcAPI
{
    /// <summary>The NC model handle; the suite only declares it.</summary>
    public interface NcModel { }
}
