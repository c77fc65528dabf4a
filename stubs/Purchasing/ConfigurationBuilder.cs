// Stand-in for Unity IAP's ConfigurationBuilder: the products the game sells.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public sealed class ConfigurationBuilder
	{
		internal readonly List<Product> products = new List<Product>();

		/// <summary>
		/// Ignores the module, from which Unity's builder takes its stores.
		/// </summary>
		public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new Product { definition = new ProductDefinition { id = id, type = type } });
			return this;
		}
	}
}
