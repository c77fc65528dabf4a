// Stand-in for Unity IAP's ProductCollection.
using System.Linq;

namespace UnityEngine.Purchasing
{
	public sealed class ProductCollection
	{
		public Product[] all { get; }

		public ProductCollection(Product[] products)
		{
			all = products;
		}

		public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
	}
}
