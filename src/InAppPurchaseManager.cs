/*
 * Connects the game to Google Play billing: on start it initializes the billing plugin, subscribes
 * handlers to the plugin's static events and, after a short delay, queries inventory for every SKU
 * in allSkus. Purchase and consume callbacks grant rewards by writing PlayerPrefs keys chosen by
 * productId: money, coins, unlocked levels, train status or the no-ads flag. The inventory
 * callback stores the SKU details in storeProducts, caches each price in PlayerPrefs under its
 * productId and consumes every owned purchase. Store.Buy reaches this flow by an index into
 * allSkus, so that array's order is the button order.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class InAppPurchaseManager : MonoBehaviour
{
    /// <summary>
    /// Assigned only in queryInventorySucceededEvent, so it stays null until an inventory query
    /// succeeds.
    /// </summary>
    public static List<GoogleSkuInfo> storeProducts;
    public static string pricesArrayKey = "pricesArrayKey";
    /// <summary>
    /// Store.Buy indexes this array by button number, so reordering it changes which product each
    /// button buys; the whole list is also sent with every inventory query.
    /// </summary>
    public static string[] allSkus = new string[] {"com.daldalor.trainsimulatorfree.noads","com.daldalor.trainsimulatorfree.25kcash", "com.daldalor.trainsimulatorfree.50kcash","com.daldalor.trainsimulatorfree.100kcash", 
														"com.daldalor.trainsimulatorfree.150kcash","com.daldalor.trainsimulatorfree.300kcash",
													"com.daldalor.trainsimulatorfree.unlockalllevels","com.daldalor.trainsimulatorfree.unlockalltrains", "com.daldalor.trainsimulatorfree.unlockeverything"};
	
	public static List<string> prices=new List<string>();
                                            
    void Start()
    {
		// Writes a fixed three-entry array under pricesArrayKey on every Start, replacing whatever
		// was stored there before.
		string[] pricesArray =  {"1", "2", "3" };
		PlayerPrefsX.SetStringArray(pricesArrayKey, pricesArray);

		 string publicKey = "your public key from the Android developer portal here";
  publicKey="YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
        // Init has to run before queryInventory or purchaseProduct is called; the delayed query
        // below depends on it.
        GoogleIAB.init(publicKey);

        GoogleIABManager.billingSupportedEvent 				+= billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent 			+= billingNotSupportedEvent;
        GoogleIABManager.purchaseSucceededEvent 			+= purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent 				+= purchaseFailedEvent;
        GoogleIABManager.queryInventorySucceededEvent 		+= queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent 			+= queryInventoryFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent 		+= consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent 		+= consumePurchaseFailedEvent;

    
        // setup a delayed inventory query
        Invoke( "initQueryInventory", 5f );

	}	


    /// <summary>
    /// Start calls this by name through Invoke five seconds after init, so renaming it stops the
    /// startup inventory query.
    /// </summary>
    void initQueryInventory()
    {
        GoogleIAB.queryInventory(allSkus);
    }


    void billingSupportedEvent()
    {
        Debug.Log("Renlatia billingSupportedEvent");
    }


    void billingNotSupportedEvent( string error )
    {
        Debug.Log("Renlatia billingNotSupportedEvent: " + error);
    }


	/// <summary>
	/// Grants the reward for each known product ID directly by adding to PlayerPrefs totals; for
	/// example, a 50kcash purchase adds 50 to Coins and 50000 to TotalMoney. Only IDs matched by no
	/// case are consumed here.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
    {
        Debug.Log("Renlatia purchased Item=" + purchase.productId);
		
		switch (purchase.productId) {
		case "com.daldalor.trainsimulatorfree.noads":
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			break;
		case "com.daldalor.trainsimulatorfree.25kcash":
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt ("TotalMoney")+25000);
			break;
		case "com.daldalor.trainsimulatorfree.50kcash":
			PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt ("Coins")+50);	 
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt ("TotalMoney")+50000);
			break;
		case "com.daldalor.trainsimulatorfree.100kcash":
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt ("TotalMoney")+100000);
			break;
		case "com.daldalor.trainsimulatorfree.150kcash":
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt ("TotalMoney")+150000);
			break;
		case "com.daldalor.trainsimulatorfree.300kcash":
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt ("TotalMoney")+300000);
			break;
		case "com.daldalor.trainsimulatorfree.unlockalllevels":
			// LevelsUnlocked is overwritten with 20 rather than increased, so buying it twice has
			// no further effect.
			PlayerPrefs.SetInt("LevelsUnlocked",20);		
			break;	  
		case "com.daldalor.trainsimulatorfree.unlockalltrains":
			// Sets TrainStatus2 through TrainStatus6 to 1; TrainStatus1 is not touched.
			for(int a=2;a<=6;a++)
				PlayerPrefs.SetInt("TrainStatus"+a,1);
			break;
		case "com.daldalor.trainsimulatorfree.unlockeverything":
			PlayerPrefs.SetInt("LevelsUnlocked",20);
			for(int a=2;a<=6;a++)
				PlayerPrefs.SetInt("TrainStatus"+a,1);
			break;
		
		default:
            GoogleIAB.consumeProduct(purchase.productId);
			break;
		}
    }


    /// <summary>
    /// Logs the failure, then queries inventory again, so any owned purchases come back through
    /// queryInventorySucceededEvent, which consumes them.
    /// </summary>
    void purchaseFailedEvent( string error, int response )
    {
        Debug.Log( "purchaseFailedEvent: " + error + ", response: " + response );

        // refresh the purchases
        GoogleIAB.queryInventory( allSkus );
    }


    void queryInventoryFailedEvent( string error )
    {
    }


    /// <summary>
    /// Replaces storeProducts with the returned SKU list, then asks the store to consume every
    /// owned purchase; each consume that succeeds arrives in consumePurchaseSucceededEvent, which
    /// grants the matching reward.
    /// </summary>
    void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
    {
        storeProducts = skus;
		foreach (GooglePurchase purchase in purchases ) 
		{
			Debug.Log("Renlatia found owned Item Warning..###" + purchase.productId);
		
	        GoogleIAB.consumeProduct( purchase.productId );
		}

	     foreach (GoogleSkuInfo sku in skus ) 
	    {
			// Caches the store's price string with the productId itself as the PlayerPrefs key, so
			// a later read has to use the exact SKU string.
			PlayerPrefs.SetString(sku.productId,sku.price);
			
			 Debug.Log("-- Found items prices " + PlayerPrefs.GetString(sku.productId)+" "+sku.productId);
			
	    }

    }

    /// <summary>
    /// Applies the same grants as purchaseSucceededEvent for each productId; purchases consumed
    /// after an inventory query are granted along this path.
    /// </summary>
    void consumePurchaseSucceededEvent( GooglePurchase purchase )
    {

		switch (purchase.productId) {
		case "com.daldalor.trainsimulatorfree.noads":
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			break;
		case "com.daldalor.trainsimulatorfree.25kcash":
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt ("TotalMoney")+25000);
			break;
		case "com.daldalor.trainsimulatorfree.50kcash":
			PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt ("Coins")+50);
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt ("TotalMoney")+50000);
			break;
		case "com.daldalor.trainsimulatorfree.100kcash":
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt ("TotalMoney")+100000);
			break;
		case "com.daldalor.trainsimulatorfree.150kcash":
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt ("TotalMoney")+150000);
			break;
		case "com.daldalor.trainsimulatorfree.300kcash":
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt ("TotalMoney")+300000);
			break;
		case "com.daldalor.trainsimulatorfree.unlockalllevels":
			PlayerPrefs.SetInt("LevelsUnlocked",20);			
			break;	  
		case "com.daldalor.trainsimulatorfree.unlockalltrains":
			for(int a=2;a<=6;a++)
				PlayerPrefs.SetInt("TrainStatus"+a,1);
			
			break;
		case "com.daldalor.trainsimulatorfree.unlockeverything":
			PlayerPrefs.SetInt("LevelsUnlocked",20);
			for(int a=2;a<=6;a++)
				PlayerPrefs.SetInt("TrainStatus"+a,1);
			break;
		
		default:
            GoogleIAB.consumeProduct(purchase.productId);
			break;
		}
		
    }


    void consumePurchaseFailedEvent( string error )
    {
        Debug.Log( "consumePurchaseFailedEvent: " + error );
    }

	
	
}
