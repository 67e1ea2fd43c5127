/*
 * Sets up Unity IAP with every product in LDataShopManager's shop list, starts purchases by
 * product id, restores Apple transactions and reports outcomes through a callback set by
 * SetPayCallBack. The store controller and extension provider are static, so they are shared by
 * all instances and outlive any one component. InitializePurchasing must finish, through
 * OnInitialized, before BuyProductID or RestorePurchases do more than log a failure.
 * ProcessPurchase reports (1, productId) and OnPurchaseFailed reports (0, empty string).
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class PurchaseManager : MonoBehaviour, IStoreListener
{
	private const string product_1 = "dxts.velvolia.com.coin1";

	private const string product_2 = "dxts.velvolia.com.coin2";

	private const string product_3 = "dxts.velvolia.com.coin3";

	/// <summary>
	/// Assigned only in OnInitialized; null until the store has finished initializing.
	/// </summary>
	private static IStoreController m_StoreController;

	private static IExtensionProvider m_StoreExtensionProvider;

	/// <summary>
	/// Null means results are only logged and no caller is told.
	/// </summary>
	private Action<int, string> m_payCallBack;

	public PurchaseManager()
	{
	}

	private void Start()
	{
		// Skips setup when an earlier instance already initialized the static controller.
		if (PurchaseManager.m_StoreController == null)
		{
			this.InitializePurchasing();
		}
	}

	public void InitializePurchasing()
	{
		if (this.IsInitialized())
		{
			return;
		}
		ConfigurationBuilder configurationBuilder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance(), new IPurchasingModule[0]);
		UnityEngine.Debug.Log("添加产品信息...............");
		// Each shop entry becomes a product keyed by its productId; isConsumable picks Consumable,
		// otherwise NonConsumable.
		foreach (KeyValuePair<string, ShopData> keyValuePair in LDataShopManager.Instance.baseDataList)
		{
			if (keyValuePair.Value.isConsumable)
			{
				configurationBuilder.AddProduct(keyValuePair.Value.productId, ProductType.Consumable);
			}
			else
			{
				configurationBuilder.AddProduct(keyValuePair.Value.productId, ProductType.NonConsumable);
			}
		}
		// Initialization is asynchronous; the result arrives later in OnInitialized or
		// OnInitializeFailed on this listener.
		UnityPurchasing.Initialize(this, configurationBuilder);
	}

	private bool IsInitialized()
	{
		// Both static fields are needed; OnInitialized assigns them together.
		return PurchaseManager.m_StoreController != null && PurchaseManager.m_StoreExtensionProvider != null;
	}

	public void BuyConsumable()
	{
		this.BuyProductID("dxts.velvolia.com.coin1");
	}

	public void BuyConsumable2()
	{
		this.BuyProductID("dxts.velvolia.com.coin2");
	}

	public void BuyProductID(string productId)
	{
		UnityEngine.Debug.Log("BuyProductID 0000");
		if (this.IsInitialized())
		{
			UnityEngine.Debug.Log("BuyProductID 1111");
			Product product = PurchaseManager.m_StoreController.products.WithID(productId);
			// WithID gives null for ids not registered at initialization, and availableToPurchase
			// filters out products the store did not make buyable; both cases only log.
			if (product != null && product.availableToPurchase)
			{
				UnityEngine.Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
				UnityEngine.Debug.Log("BuyProductID 2222");
				PurchaseManager.m_StoreController.InitiatePurchase(product);
				UnityEngine.Debug.Log("BuyProductID 3333");
			}
			else
			{
				UnityEngine.Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
			}
		}
		else
		{
			UnityEngine.Debug.Log("BuyProductID FAIL. Not initialized.");
		}
	}

	public void RestorePurchases()
	{
		if (!this.IsInitialized())
		{
			UnityEngine.Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}
		RuntimePlatform platform = Application.platform;
		// Restoring runs only on the Apple player platforms, since it goes through
		// IAppleExtensions.
		if (platform == RuntimePlatform.OSXPlayer || platform == RuntimePlatform.IPhonePlayer)
		{
			UnityEngine.Debug.Log("RestorePurchases started ...");
			IAppleExtensions extension = PurchaseManager.m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			extension.RestoreTransactions(delegate(bool result)
			{
				UnityEngine.Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		}
		else
		{
			UnityEngine.Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		UnityEngine.Debug.Log("OnInitialized: PASS");
		PurchaseManager.m_StoreController = controller;
		PurchaseManager.m_StoreExtensionProvider = extensions;
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
		UnityEngine.Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		UnityEngine.Debug.Log("PurchaseProcessingResult ProcessPurchase 购买成功");
		UnityEngine.Debug.Log(args.purchasedProduct.definition.id);
		if (this.m_payCallBack != null)
		{
			this.m_payCallBack(1, args.purchasedProduct.definition.id);
		}
		// Complete tells Unity IAP the purchase is finished at once, so it is not delivered to
		// ProcessPurchase again.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		if (this.m_payCallBack != null)
		{
			this.m_payCallBack(0, string.Empty);
		}
		UnityEngine.Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}

	public void SetPayCallBack(Action<int, string> callBack)
	{
		this.m_payCallBack = callBack;
	}
}
