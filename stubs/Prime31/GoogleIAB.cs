// Stand-in for the Prime31 Google Play billing plug-in (not Prime31, and no store): nothing is ever
// paid, so a purchase request fails and nothing is owned. RecordPurchaseForTest is for a test's own
// call only: it records a paid purchase and answers as the store would.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;

		public override string ToString()
		{
			return "<GooglePurchase> productId: " + productId;
		}
	}

	public class GoogleSkuInfo
	{
	}

	public class GoogleIABManager
	{
		public static event Action billingSupportedEvent;
		public static event Action<string> billingNotSupportedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;
		public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string> purchaseFailedEvent;
		public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
		public static event Action<string> consumePurchaseFailedEvent;

		internal static void OnPurchaseSucceeded(GooglePurchase a_Purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(a_Purchase); }
		internal static void OnPurchaseFailed(string a_Error) { if (purchaseFailedEvent != null) purchaseFailedEvent(a_Error); }
		internal static void OnConsumeSucceeded(GooglePurchase a_Purchase) { if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(a_Purchase); }
		internal static void OnConsumeFailed(string a_Error) { if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(a_Error); }
	}

	public class GoogleIAB
	{
		public static string strRequestedProduct = string.Empty;
		static List<string> m_Owned = new List<string>();

		/// <summary>Asks the store for a product; the stand-in store is never paid.</summary>
		public static void purchaseProduct(string a_Sku)
		{
			strRequestedProduct = a_Sku;
			GoogleIABManager.OnPurchaseFailed("unpaid: " + a_Sku);
		}

		/// <summary>For a test's own call only: the purchase of a_Sku is paid.</summary>
		public static void RecordPurchaseForTest(string a_Sku)
		{
			m_Owned.Add(a_Sku);
			GooglePurchase _purchase = new GooglePurchase();
			_purchase.productId = a_Sku;
			GoogleIABManager.OnPurchaseSucceeded(_purchase);
		}

		public static void consumeProduct(string a_Sku)
		{
			if (!m_Owned.Remove(a_Sku))
			{
				GoogleIABManager.OnConsumeFailed("not owned: " + a_Sku);
				return;
			}
			GooglePurchase _purchase = new GooglePurchase();
			_purchase.productId = a_Sku;
			GoogleIABManager.OnConsumeSucceeded(_purchase);
		}

		public static void consumeProducts(string[] a_Skus)
		{
			foreach (string sku in a_Skus)
				consumeProduct(sku);
		}
	}

	public class Utils
	{
		public static void logObject(object a_Object)
		{
			System.Collections.IEnumerable _items = a_Object as System.Collections.IEnumerable;
			if (_items == null)
			{
				Debug.Log(a_Object);
				return;
			}
			foreach (object item in _items)
				Debug.Log(item);
		}
	}
}
