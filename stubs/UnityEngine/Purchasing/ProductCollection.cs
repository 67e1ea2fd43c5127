// Stand-in for Unity IAP's ProductCollection.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public sealed class ProductCollection
    {
        private readonly List<Product> m_products;

        internal ProductCollection(List<Product> products)
        {
            m_products = products;
        }

        public Product WithID(string id)
        {
            return m_products.Find(product => product.definition.id == id);
        }
    }
}
