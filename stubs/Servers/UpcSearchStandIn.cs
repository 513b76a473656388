// Stand-in for the UPC lookup SOAP service: GetProduct answers, from data/upc.csv, a header line and
// one line per product known for the code, each value quoted.
using System.IO;
using System.Linq;
using System.ServiceModel;

namespace Servers
{
    [ServiceContract(Namespace = "http://searchupc.com/")]
    public interface IUpcSearch
    {
        [OperationContract(Action = "http://searchupc.com/GetProduct")]
        string GetProduct(string upc, string accesstoken);
    }

    public class UpcSearchStandIn : IUpcSearch
    {
        readonly string[][] m_rows;

        public UpcSearchStandIn(string file)
        {
            m_rows = File.ReadAllLines(file).Where(x => x.Length > 0).Select(x => x.Split(',')).ToArray();
        }

        public string GetProduct(string upc, string accesstoken)
        {
            var header = m_rows[0].Skip(1);
            var found = m_rows.Skip(1).Where(x => x[0] == upc).Select(x => x.Skip(1));
            return string.Join("\n", new[] { header }.Concat(found).Select(values => string.Join(",", values.Select(v => "\"" + v + "\""))));
        }
    }
}
