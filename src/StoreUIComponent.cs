/*
 * Configures one store item from its prefabID row in Google2u.LordariaStore and hands itself to
 * StoreManager when clicked. StartComponents picks the payment kind from the row's flags, sets the
 * matching animator bool, and fills the labels plus the price, amount, title and description that
 * StoreManager reads. For adverts and in-app items, it enables the button only when the device has
 * internet and SupremeTimer is online. UpdateColorComponent marks an unaffordable pearl or gold
 * price with StoreManager's colors, and Purchase passes this component to
 * StoreManager.ReceivePurchaseInfo.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Purchasing;
using GameAnalyticsSDK;

public class StoreUIComponent : MonoBehaviour
{
	[Header("References")]
	public Text priceLabel;
	public Text amountLabel;
	public Animator animator;
	public string prefabID;
	public string inAPPID;

    public GameObject popupItemSprite;

	private Button storebtn;
	private RectTransform rect;

    public Text freeamountLabel;
    public Text paidamountLabel;

    //Determina se o √≠cone de compra dever√° ser com gold ou pearl
	public bool isGold;
	/// <summary>
	/// Set by StartComponents from the row or in the inspector; StoreManager checks isPearl before
	/// isGold.
	/// </summary>
	public bool isPearl;
	public bool isInapp;
	public bool isAdv;

	//Componente que dar√° as informa√ß√µes para comprar o determinado item
	private StoreManager storemanager;
	private StoreContextManager storecontextmanager;

	//Referencias
	[HideInInspector]
	public int purchaseID;
	/// <summary>
	/// amount, price, title and description are filled only for rows that are neither in-app nor
	/// advert (reachable adverts get amount too), and StoreManager debits, grants and displays
	/// them.
	/// </summary>
	[HideInInspector]
	public int amount;
	[HideInInspector]
	public int price;
	[HideInInspector]
	public string title;
	[HideInInspector]
	public string description;
	
	
	//Prefab da Buddie que ser√° desbloqueada
	public int buddycolor;
	/// <summary>
	/// buddytype and buddycolor select the buddy that StoreManager unlocks under the key
	/// char_&lt;type&gt;_&lt;color&gt;.
	/// </summary>
	public int buddytype;
	
	public string gaID;
	public ResourcesItemType gaType;

	LanguageManager lang;

	private void Start()
	{
		StartComponents();
        // StartComponents has already run and made its own LanguageManager; this line replaces it
        // with a new one.
        lang = new LanguageManager();
	} 

	public void StartComponents()
	{
		//Nesta fun√ß√£o estou garantindo que se os componentes forem nulos, sejam providos na hora da compra de algum item
		if(storemanager == null){
			storemanager = GameObject.FindObjectOfType<StoreManager>();
		}

		if(lang == null){
           lang = new LanguageManager();
		}

		if(prefabID != string.Empty)
		{
		    // Flags are checked in the order pearl, gold, advert, in-app, so only the first column
		    // holding "1" sets a kind.
		    if(Google2u.LordariaStore.Instance.GetRow(prefabID)._isPearl == "1")
		    {
		    	isPearl = true;

				if(animator != null)
				{
				    animator.SetBool("pearl", true);
				}
		    }
		    else if(Google2u.LordariaStore.Instance.GetRow(prefabID)._isGold == "1")
		    {
				isGold = true;

				if(animator != null)
				{
			 	    animator.SetBool("coin", true);
				}
			}
			else if(Google2u.LordariaStore.Instance.GetRow(prefabID)._isAdvertising == "1")
		    {
		     	isAdv = true;

		     	if(animator != null)
				{
				    animator.SetBool("video", true);
				}
			}
			else if(Google2u.LordariaStore.Instance.GetRow(prefabID)._isInapp == "1")
		    {
		     	isInapp = true;

		     	if(animator != null)
				{
				    animator.SetBool("money", true);
				}
			}

		    // Int32.Parse throws if _purchaseID, _amount or _price is not a whole number.
		    if(!isInapp && !isAdv)
		    {
					priceLabel.text = Google2u.LordariaStore.Instance.GetRow(prefabID)._pricetext;
	
					if(amountLabel != null)
					{
						amountLabel.text = Google2u.LordariaStore.Instance.GetRow(prefabID)._amounttext;
	                }
	
		        //Referenciando o purchase ID
				purchaseID = Int32.Parse(Google2u.LordariaStore.Instance.GetRow(prefabID)._purchaseID);
				amount = Int32.Parse(Google2u.LordariaStore.Instance.GetRow(prefabID)._amount);
	
				price = Int32.Parse(Google2u.LordariaStore.Instance.GetRow(prefabID)._price);
	
			    // Texts come from the LanguageManager keys <prefabID>_title and
			    // <prefabID>_description.
			    title = lang.GetRow(prefabID+"_title")._TEXT;
			    
			    description = lang.GetRow(prefabID+"_description")._TEXT;
			    
			    // A gaID typed in the inspector takes precedence over the sheet value.
			    if (string.IsNullOrEmpty(gaID)) {
			    	gaID = Google2u.LordariaStore.Instance.GetRow(prefabID)._gaID;
			    }
		    }
		    
		    //Comando extra para pegar o v√≠deo
		    if(isAdv)
		    {
				storebtn = animator.transform.GetComponent<Button>();

				// Without a connection, or while SupremeTimer is offline, the advert button is
				// disabled and moved to the end of its siblings, so it sits last in a layout.
				if (Application.internetReachability != NetworkReachability.NotReachable && !SupremeTimer.instance.isOffline)
			    {
				    if(animator != null)
				    {
				        animator.SetBool("internet", true);
				    }
				    
				    storebtn.interactable = true;

					priceLabel.text = Google2u.LordariaStore.Instance.GetRow(prefabID)._pricetext;
	
					if(amountLabel != null)
					{
						amountLabel.text = Google2u.LordariaStore.Instance.GetRow(prefabID)._amounttext;
	                }
	
		        //Referenciando o purchase ID
				purchaseID = Int32.Parse(Google2u.LordariaStore.Instance.GetRow(prefabID)._purchaseID);
				amount = Int32.Parse(Google2u.LordariaStore.Instance.GetRow(prefabID)._amount);
			    }
			    else
			    {
			    	storebtn.interactable = false;

				    if(animator != null)
				    {
				        animator.SetBool("internet", false);
				    }

				    rect = GetComponent<RectTransform>();

				    rect.SetAsLastSibling();
			    }
		   	}

		    // Runs after price is known, so the label color reflects the current balance.
		    UpdateColorComponent();
		}
		else if (!isAdv){ isInapp = true; }

		
		// A component with no prefabID counts as in-app unless isAdv was set in the inspector.
		if(isInapp)
		{
			storebtn = animator.transform.GetComponent<Button>();

			if (Application.internetReachability != NetworkReachability.NotReachable && !SupremeTimer.instance.isOffline)
		    {
			    storebtn.interactable = true;

			    if(animator != null)
			    {
				    animator.SetBool("internet", true);
				}

			    if(amountLabel != null)
				{
				    amountLabel.text = Google2u.LordariaStore.Instance.GetRow(prefabID)._amounttext;
				}

		        // The displayed price is the store's localized string for inAPPID, not the sheet's
		        // price.
		        priceLabel.text = Store.m_StoreController.products.WithID(inAPPID).metadata.localizedPriceString;

				if(freeamountLabel != null)
				{
			    	freeamountLabel.text = Google2u.LordariaStore.Instance.GetRow(prefabID)._amountfree;
			    	paidamountLabel.text = Google2u.LordariaStore.Instance.GetRow(prefabID)._amountpaid;
				}

		    }
		    else
		    {
		    	storebtn.interactable = false;

			    if(animator != null)
			    {
			        animator.SetBool("internet", false);
			    }

			    

			    rect = GetComponent<RectTransform>();

			    rect.SetAsLastSibling();

			    // Toggling the GameObject off and on reruns OnDisable and OnEnable on it and its
			    // children after the move.
			    gameObject.SetActive(false);
			    gameObject.SetActive(true);
		    }
		}
	}
	
	public void UpdateColorComponent()
	{
		if(isPearl)
		{
			// A price equal to the balance keeps the default color, matching StoreManager's
			// affordability test; storemanager must be set first, which StartComponents does.
			if(price > SaveLoadLordaria.GetPearl())
			{
				priceLabel.color = storemanager.colornomoney;
			}

			else
			{
				priceLabel.color = storemanager.colordefault;
			}
		}
		else if(isGold)
		{
			if(price > SaveLoadLordaria.GetCoins()){
				priceLabel.color = storemanager.colornomoney;
			}

			else
			{
				priceLabel.color = storemanager.colordefault;
			}
		}
	}
	
	//Fun√ß√£o para o bot√£o de port by pearl ou gold que se referem ao componente acima
	public void Purchase()
	{
		//Nesta fun√ß√£o estou garantindo que se os componentes forem nulos, sejam providos na hora da compra de algum item
		if(storemanager == null){
			storemanager = GameObject.FindObjectOfType<StoreManager>();
		}
		
		// StoreManager keeps this reference for the popup and the purchase that follow.
		storemanager.ReceivePurchaseInfo(this);
	}
}
