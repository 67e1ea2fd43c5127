// Stand-in for the app store behind Unity IAP. It answers unpaid: every purchase ends in
// OnPurchaseFailed, and there is nothing to restore.
using System;

namespace UnityEngine.Purchasing
{
    internal sealed class UnpaidStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        private readonly IStoreListener m_listener;

        internal UnpaidStore(IStoreListener listener, ProductCollection products)
        {
            m_listener = listener;
            this.products = products;
        }

        public ProductCollection products { get; private set; }

        public void InitiatePurchase(Product product)
        {
            m_listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }

        public T GetExtension<T>()
        {
            return (T)(object)this;
        }

        public void RestoreTransactions(Action<bool> callback)
        {
            callback(true);
        }
    }
}
