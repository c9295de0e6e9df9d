// Stand-in for Prime31's Google Play billing plugin and the store behind it; billing is not rebuilt here.
// It answers unpaid: a purchase goes through only where a test sets paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleSkuInfo
{
	public string productId;
	public string price;
}

public class GooglePurchase
{
	public string productId;
}

public static class GoogleIABManager
{
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string, int> purchaseFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;
}

public static class GoogleIAB
{
	// The store's listing: product id and price
	public static Dictionary<string, string> catalog = new Dictionary<string, string>();
	public static HashSet<string> owned = new HashSet<string>();
	internal static bool paid;

	/// <summary>
	/// The public key is ignored here, while the real plugin uses it to check purchase signatures.
	/// </summary>
	public static void init(string publicKey)
	{
		MonoBehaviour.Later(0f, () => GoogleIABManager.billingSupportedEvent?.Invoke());
	}

	public static void queryInventory(string[] skus)
	{
		List<GooglePurchase> purchases = new List<GooglePurchase>();
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus)
		{
			if (owned.Contains(sku))
				purchases.Add(new GooglePurchase { productId = sku });
			if (catalog.ContainsKey(sku))
				infos.Add(new GoogleSkuInfo { productId = sku, price = catalog[sku] });
		}
		// The event fires before this call returns, while the real plugin answers later, from the
		// device's billing service.
		GoogleIABManager.queryInventorySucceededEvent?.Invoke(purchases, infos);
	}

	public static void purchaseProduct(string sku)
	{
		if (!paid)
		{
			// 1: the player did not pay
			GoogleIABManager.purchaseFailedEvent?.Invoke("Purchase of " + sku + " was not paid", 1);
			return;
		}
		owned.Add(sku);
		GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
	}

	public static void consumeProduct(string sku)
	{
		if (owned.Remove(sku))
			GoogleIABManager.consumePurchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		else
			GoogleIABManager.consumePurchaseFailedEvent?.Invoke(sku + " is not owned");
	}
}
