// Stand-in for Unity IAP's ConfigurationBuilder: the products that the store offers.
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public sealed class ConfigurationBuilder
    {
        internal readonly List<Product> m_products = new List<Product>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            m_products.Add(new Product(id));
            return this;
        }
    }
}
