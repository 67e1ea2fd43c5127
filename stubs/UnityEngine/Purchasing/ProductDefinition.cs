// Stand-in for Unity IAP's ProductDefinition.
namespace UnityEngine.Purchasing
{
    public sealed class ProductDefinition
    {
        internal ProductDefinition(string id)
        {
            this.id = id;
        }

        public string id { get; private set; }

        public string storeSpecificId
        {
            get { return id; }
        }
    }
}
