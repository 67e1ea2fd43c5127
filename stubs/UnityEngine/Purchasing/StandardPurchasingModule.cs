// Stand-in for Unity IAP's StandardPurchasingModule.
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public sealed class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }
}
