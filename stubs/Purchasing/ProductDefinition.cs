// Stand-in for Unity IAP's ProductDefinition.
namespace UnityEngine.Purchasing
{
	public sealed class ProductDefinition
	{
		public string id;
		public ProductType type;
	}
}
