// Stand-in for Unity IAP's UnityPurchasing: initialising succeeds with the products added.
namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            UnpaidStore store = new UnpaidStore(listener, new ProductCollection(builder.m_products));
            listener.OnInitialized(store, store);
        }
    }
}
