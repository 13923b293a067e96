/*
 * The in-app purchases: initialises the products with the app store, buys a consumable, and on
 * payment gives what the product holds and shows the store's bought popup; a failed purchase
 * closes the store's wait.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Store : MonoBehaviour, IStoreListener {

	static Store _instance;

	/// <summary>
	/// Finds the scene object named "Store", or makes one kept across scene loads, adds the
	/// component if it lacks one, and caches it.
	/// </summary>
	public static Store instance {
		get {
			if (_instance == null) {
				GameObject go = GameObject.Find ("Store");
				if (go == null) {
					go = new GameObject ("Store");
					DontDestroyOnLoad (go);
				}
				if (go.GetComponent<Store> () == null)
					go.AddComponent<Store> ();
				_instance = go.GetComponent<Store> ();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Static, so it is shared by every Store; it stays null until OnInitialized runs, and until
	/// then BuyConsumable reports an error.
	/// </summary>
	public static IStoreController m_StoreController;

	//Compra iniciada por uma mensagem do Seeds
	public bool seedsinapp;
	//Preco do pacote do Seeds, para a mensagem
	public string seedsValue = string.Empty;
	public string seedsProduct = "box-of-pearls";

	//Produto: perolas, ouro, energia, varinhas
	static readonly string[] products = { "buypearlpack100", "buypearlpack550", "buypearlpack1200", "buypearlpack300off", "buyenergy", "buymagicwand300off", "buygold200off", "box-of-pearls" };
	/// <summary>
	/// Row i belongs to products[i]. For example, "buymagicwand300off" at index 5 gives 20000 gold
	/// and 4 wands.
	/// </summary>
	static readonly int[,] contents = { { 100, 0, 0, 0 }, { 550, 0, 0, 0 }, { 1200, 0, 0, 0 }, { 24900, 0, 0, 0 }, { 0, 0, 320, 0 }, { 0, 20000, 0, 4 }, { 0, 200000, 0, 0 }, { 300, 0, 0, 0 } };

	void Awake () {
		DontDestroyOnLoad (gameObject);
		// Once a controller is held, a later Awake does not initialise again.
		if (m_StoreController == null) {
			ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
			foreach (string product in products) {
				builder.AddProduct (product, ProductType.Consumable);
			}
			UnityPurchasing.Initialize (this, builder);
		}
	}

	public void OnInitialized (IStoreController _controller, IExtensionProvider _extensions) {
		m_StoreController = _controller;
		// Keeps the store's localised price of the Seeds product for the Seeds message.
		seedsValue = _controller.products.WithID (seedsProduct).metadata.localizedPriceString;
	}

	public void OnInitializeFailed (InitializationFailureReason _error) {
		Debug.Log ("Store not initialised: " + _error);
	}

	public void BuyConsumable (string _productID) {
		StoreManager storemanager = FindObjectOfType<StoreManager> ();
		// A missing controller or an unknown or unavailable id ends in Error, and the wait popup
		// is not shown.
		Product product = m_StoreController == null ? null : m_StoreController.products.WithID (_productID);
		if (product == null || !product.availableToPurchase) {
			storemanager.Error ();
			return;
		}
		if (storemanager.waitpopup != null) storemanager.waitpopup.SetActive (true);
		m_StoreController.InitiatePurchase (product);
	}

	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs _args) {
		int index = System.Array.IndexOf (products, _args.purchasedProduct.definition.id);
		// The pearl, gold and wand setters get only the bought amount, as StoreDiorama passes a
		// negative cost to SetCoins. Premium energy is given its new total instead.
		SaveLoadLordaria.SetPearl (contents [index, 0]);
		SaveLoadLordaria.SetCoins (contents [index, 1]);
		SaveLoadLordaria.SetPremiumEnergy (SaveLoadLordaria.GetPremiumEnergy () + contents [index, 2]);
		SaveLoadLordaria.SetMagicWand (contents [index, 3]);
		// The flag is cleared here, so only the purchase started by a Seeds message is counted.
		if (seedsinapp) {
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent ("seedsInApp:" + _args.purchasedProduct.definition.id, 1f);
			seedsinapp = false;
		}
		FindObjectOfType<StoreManager> ().BoughtPopup ();
		// Complete tells Unity IAP that the rewards are given.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product _product, PurchaseFailureReason _reason) {
		Debug.Log ("Purchase of " + _product.definition.id + " failed: " + _reason);
		FindObjectOfType<StoreManager> ().Error ();
	}
}
