// Stand-in for ADODB.Connection, the host's COM connection object (no COM here). The plug-in
// only reads its ConnectionString, which the host gives in OLE DB form.
namespace ADODB
{
    public class Connection
    {
        public string ConnectionString { get; set; }
    }
}
