// Stand-in for Unity IAP's Product.
namespace UnityEngine.Purchasing
{
    public sealed class Product
    {
        internal Product(string id)
        {
            definition = new ProductDefinition(id);
        }

        public ProductDefinition definition { get; private set; }

        public bool availableToPurchase
        {
            get { return true; }
        }
    }
}
