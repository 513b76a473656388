/*
 * Observable list of ProductInfo, serializable as a collection data contract.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace ToxicProducts.ViewModel
{
    [CollectionDataContract]
    public class ProductCollection : ObservableCollection<ProductInfo>
    {
    }
}
