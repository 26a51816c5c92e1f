/*
 * Connects in-app billing events to the game's star-point balance. Handlers are attached in
 * OnEnable and detached in OnDisable, so events reach this component only while it is enabled. A
 * successful purchase of one of the five star-point products leads to a consume request. When that
 * consume succeeds, the matching CoinsToBuy amount is added to the "StarPoints" value in
 * PlayerPrefs and copied into FetchStarPoints. The product being handled is read from
 * GoogleIAB.strRequestedProduct, which is cleared after each consume success.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;


public class GoogleIABEventListener : MonoBehaviour
{
	/// <summary>
	/// Star points granted per product, indexed in step with _strKeys; it needs at least five
	/// entries, or the matching grant in consumePurchaseSucceededEvent fails with an index out of
	/// range.
	/// </summary>
	public List<int> CoinsToBuy;
	public GoogleIABEventListener()
	{
	}
	/// <summary>
	/// Product IDs for the five star-point packs; position i pairs with CoinsToBuy[i].
	/// </summary>
	private static string[] _strKeys = new string[] {
		@"star_points_10000",
		@"star_points_20000",
		@"star_points_30000",
		@"star_points_40000",
		@"star_points_50000"
	};

	
	void OnEnable()
	{
		// Listen to all events for illustration purposes
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}
	
	
	/// <summary>
	/// Mirrors OnEnable handler for handler, so the static manager events stop calling into this
	/// component once it is disabled.
	/// </summary>
	void OnDisable()
	{
		// Remove all event handlers
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}
	
	
	void billingSupportedEvent()
	{
		Debug.Log( "billingSupportedEvent" );
	}
	
	
	void billingNotSupportedEvent( string error )
	{
		Debug.Log( "billingNotSupportedEvent: " + error );
	}

	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( "queryInventorySucceededEvent" );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		// Requests consumption of all five product IDs whatever the inventory returned, and each
		// consume that succeeds then passes through consumePurchaseSucceededEvent.
		GoogleIAB.consumeProducts( _strKeys );
	}
	
	
	void queryInventoryFailedEvent( string error )
	{
		Debug.Log( "queryInventoryFailedEvent: " + error );
	}
	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
		Debug.Log( "purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature );
	}
	
	
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "purchaseSucceededEvent: " + purchase );
		// The product is chosen by GoogleIAB.strRequestedProduct, not by the purchase passed in; a
		// name outside _strKeys matches no branch, so nothing is consumed.
		if(GoogleIAB.strRequestedProduct.Equals(_strKeys[0])){
			GoogleIAB.consumeProduct(_strKeys[0]);
			Debug.Log(_strKeys[0]);
		} else if(GoogleIAB.strRequestedProduct.Equals(_strKeys[1])) {
			GoogleIAB.consumeProduct(_strKeys[1]);
			Debug.Log(_strKeys[1]);
		} else if(GoogleIAB.strRequestedProduct.Equals(_strKeys[2])) {
			GoogleIAB.consumeProduct(_strKeys[2]);
			Debug.Log(_strKeys[2]);
		} else if(GoogleIAB.strRequestedProduct.Equals(_strKeys[3])) {
			GoogleIAB.consumeProduct(_strKeys[3]);
			Debug.Log(_strKeys[3]);
		} else if(GoogleIAB.strRequestedProduct.Equals(_strKeys[4])) {
			GoogleIAB.consumeProduct(_strKeys[4]);
			Debug.Log(_strKeys[4]);
		}
		
	}
	
	
	/// <summary>
	/// Failures are only logged; the balance is unchanged and strRequestedProduct keeps its value.
	/// </summary>
	void purchaseFailedEvent( string error )
	{
		Debug.Log( "purchaseFailedEvent: " + error );
	}
	
	
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "consumePurchaseSucceededEvent: " + purchase );
		// Credit is picked by GoogleIAB.strRequestedProduct, so each consume success adds at most
		// one pack.
		if(GoogleIAB.strRequestedProduct.Equals(_strKeys[0])) {
			
			// PlayerPrefs.GetInt gives 0 when "StarPoints" is unset. For example, a stored 500 in
			// the second branch with CoinsToBuy[1] = 20000 writes 20500, and FetchStarPoints gets
			// the same total.
			int iCoins = PlayerPrefs.GetInt("StarPoints") + CoinsToBuy[0];
			PlayerPrefs.SetInt("StarPoints", iCoins);
			FetchStarPoints.SetScoreIAB(iCoins);
			Debug.Log ("Exit::::::::"+ iCoins + ":::::"+PlayerPrefs.GetInt("StarPoints")+":::::::::");
			
			Debug.Log(_strKeys[0]);
		} else if(GoogleIAB.strRequestedProduct.Equals(_strKeys[1])) {
			
			int iCoins = PlayerPrefs.GetInt("StarPoints") + CoinsToBuy[1];
			PlayerPrefs.SetInt("StarPoints", iCoins);
			FetchStarPoints.SetScoreIAB(iCoins);
			Debug.Log ("Exit::::::::"+ iCoins + ":::::"+PlayerPrefs.GetInt("StarPoints")+":::::::::");
			
			Debug.Log(_strKeys[1]);
		} else if(GoogleIAB.strRequestedProduct.Equals(_strKeys[2])) {
			
			int iCoins = PlayerPrefs.GetInt("StarPoints") + CoinsToBuy[2];
			PlayerPrefs.SetInt("StarPoints", iCoins);
			FetchStarPoints.SetScoreIAB(iCoins);
			Debug.Log ("Exit::::::::"+ iCoins + ":::::"+PlayerPrefs.GetInt("StarPoints")+":::::::::");
			
			Debug.Log(_strKeys[2]);
		} else if(GoogleIAB.strRequestedProduct.Equals(_strKeys[3])) {
			
			int iCoins = PlayerPrefs.GetInt("StarPoints") + CoinsToBuy[3];
			PlayerPrefs.SetInt("StarPoints", iCoins);
			FetchStarPoints.SetScoreIAB(iCoins);
			Debug.Log ("Exit::::::::"+ iCoins + ":::::"+PlayerPrefs.GetInt("StarPoints")+":::::::::");
			
			Debug.Log(_strKeys[3]);
		} else if(GoogleIAB.strRequestedProduct.Equals(_strKeys[4])) {
			
			int iCoins = PlayerPrefs.GetInt("StarPoints") + CoinsToBuy[4];
			PlayerPrefs.SetInt("StarPoints", iCoins);
			FetchStarPoints.SetScoreIAB(iCoins);
			Debug.Log ("Exit::::::::"+ iCoins + ":::::"+PlayerPrefs.GetInt("StarPoints")+":::::::::");
			
			Debug.Log(_strKeys[4]);
		}
		
		// After clearing, a later consume success with no new request matches no branch and
		// credits nothing.
		GoogleIAB.strRequestedProduct = string.Empty;
		
	}
	
	
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( "consumePurchaseFailedEvent: " + error );
	}
	
}
