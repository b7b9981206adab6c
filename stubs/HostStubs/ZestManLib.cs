// Stand-in for the host ERP's plug-in interfaces (ZestManLib). The host program creates the
// plug-in and hands it its data; here examples/PluginHost and the tests do the host's part.
namespace ZestManLib
{
    /// <summary>A plug-in of the host: its name, description, the host programs it serves, and its run.</summary>
    public interface IZestawienieWlasne
    {
        string Nazwa { get; }
        string Opis { get; }
        int Programy { get; }
        void Wykonaj(IZestawienieComDane pZestawienieComDane);
    }

    /// <summary>What the host hands to the plug-in: its open ADODB connection and the operator's id.</summary>
    public interface IZestawienieComDane
    {
        object Connection { get; }
        int PersonelIdentyfikator { get; }
    }
}
