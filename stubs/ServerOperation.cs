// Stand-in for the ZENLEREX application server: runs a query operation object on ServerData.xml.
namespace ZENLEREX.Server
{
    public class ServerOperation
    {
        public System.Data.DataSet Query(string operationObjectCode, string condition)
        {
            System.Data.DataSet data = new System.Data.DataSet();
            data.ReadXml(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ServerData.xml"));
            System.Data.DataTable table = data.Tables[operationObjectCode.Split('_')[1]];
            System.Data.DataSet result = new System.Data.DataSet();
            result.Tables.Add(new System.Data.DataView(table, condition, "", System.Data.DataViewRowState.CurrentRows).ToTable("ReturnTable"));
            return result;
        }
    }
}
