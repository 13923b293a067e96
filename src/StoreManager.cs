/*
 * Runs the pearl- and gold-priced store flow. A StoreUIComponent hands itself over through
 * ReceivePurchaseInfo, a Buy* handler stores one reward amount taken from it, and PopulatePopup
 * either fills the confirm popup or opens noMoneyPopup, depending on the balance. ConfirmPurchase
 * then debits the price, grants every picked reward through SaveLoadLordaria, sends GameAnalytics
 * sink and source events, refreshes the HUDs found in Start and clears the picks. Real-money
 * products go through Store.instance instead, and BoughtPopup or Error hide the wait popup.
 * ReceivePurchaseInfo must run before any Buy*, NoMoney or ClosePopUp call, because they all read
 * storecomponent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System.Collections;
using GameAnalyticsSDK;
using System;
using System.Text;

public class StoreManager : MonoBehaviour
{
	/// <summary>
	/// Set by ReceivePurchaseInfo; every popup, debit and grant below reads its price, amount and
	/// currency flags from this component.
	/// </summary>
	private StoreUIComponent storecomponent;
	/// <summary>
	/// These three are looked up once in Start and may be null in scenes without them, so each use
	/// is guarded.
	/// </summary>
	private LevelManager levelmanager;
	private TanksManager tanksmanager;
	private BuddieEvolution buddievo;

	//Respons√°vel por desligar o pop-up de compra
	[Header("PopUP")] 
	public GameObject popup; 

	/// <summary>
	/// Filled by PopulatePopup; popupIconSprites needs at least two entries, index 0 for pearl and
	/// index 1 for gold.
	/// </summary>
	public Text priceLabel;
	public Text amountLabel;
	public Text titleLabel;
	public Text descriptionLabel;
	public Image popupIconImage;
	public Sprite[] popupIconSprites;

	//Respons√°vel pelas cores
	[Header("Color")]
	public Color colordefault;
	/// <summary>
	/// StoreUIComponent paints its price label with colornomoney when the price is above the
	/// player's balance, and with colordefault otherwise.
	/// </summary>
	public Color colornomoney;
	
	//Popup de compra efetuada
	public GameObject confirmpopup;
	public GameObject noMoneyPopup;

	//Popup de espera enquanto a Unity aplica o InApp
	[Header("Popup Wait")]
	public GameObject waitpopup;

	[Header("Popup Error")]
	public GameObject errorpopup;

	//Componentes que ser√£o pagos em gold
	private int buygold;
	/// <summary>
	/// Together with buygold, each field holds the amount the last Buy* call copied from
	/// storecomponent; zero (or false for timeenergy) means not picked, and ConfirmPurchase grants
	/// every non-zero one.
	/// </summary>
	private int buyenergy;
	private bool timeenergy;
	private int buykey;
	private int buymagicwand;
	private int buynormalrune;
	private int buyrarerune;
	private int buybuddy;
	

	//Determina se o objeto de registro do item
	public bool isGameplayStore;
	public bool isLevelSelectStore;

	/// <summary>
	/// delayopen is how many seconds BoughtPopup waits after the buy sound before showing
	/// confirmpopup.
	/// </summary>
	[Header("PopupBuy")]
	public float delayopen = 1f;

	void Start ()
	{
		levelmanager = FindObjectOfType<LevelManager>();
		tanksmanager = FindObjectOfType<TanksManager>();
		buddievo = FindObjectOfType<BuddieEvolution>();
	}
	
	/// <summary>
	/// Entry point from StoreUIComponent.Purchase; clearing the picks here keeps an amount chosen
	/// for an earlier item from being granted with this one.
	/// </summary>
	public void ReceivePurchaseInfo(StoreUIComponent _storecomponent)
	{
		storecomponent = _storecomponent;
		ClearPicks();
	}

	//Uma escolha nova, ou uma compra feita, esquece o que foi escolhido antes
	void ClearPicks()
	{
	    buygold = 0;
	    buyenergy = 0;
	    timeenergy = false;
	    buykey = 0;
	    buymagicwand = 0;
	    buynormalrune = 0;
	    buyrarerune = 0;
	    buybuddy = 0;
	}
	
	/// <summary>
	/// Pearl is checked before gold, so a component with both flags is priced in pearl, and one
	/// with neither flag opens nothing. A balance equal to the price is enough: with 100 pearl and
	/// a price of 100, the popup opens.
	/// </summary>
	void PopulatePopup()
	{
		//Primeiro verifica se o item √© pearl
		if(storecomponent.isPearl)
		{
			//Verifca se o player tem pearl suficiente para comprar o item, caso tenha, abre o pop-up e injeta informa√ß√µes no mesmo
		    if(SaveLoadLordaria.GetPearl() >= storecomponent.price)
		    {
			    popup.SetActive(true);

			    if(storecomponent.popupItemSprite != null)
			    {
				    storecomponent.popupItemSprite.SetActive(true);
			    }

				popupIconImage.sprite = popupIconSprites[0];
				priceLabel.text = storecomponent.price.ToString();
				amountLabel.text = storecomponent.amount.ToString();
				titleLabel.text = storecomponent.title;
				descriptionLabel.text = storecomponent.description;
			}
		    else
		    {
		    	//Se n√£o tiver pearl, abre o pop-up para comprar pearl
			    noMoneyPopup.SetActive(true);
		    }
		}

		else if(storecomponent.isGold)
		{
			//Verifica se o player tem gold suficiente para comprar o item, caso tenha, abre o pop-up e injeta informa√ß√µes no mesmo
			if(SaveLoadLordaria.GetCoins() >= storecomponent.price)
			{
				popup.SetActive(true);

				if(storecomponent.popupItemSprite != null)
				{
					storecomponent.popupItemSprite.SetActive(true);
				}

				popupIconImage.sprite = popupIconSprites[1];
				priceLabel.text = storecomponent.price.ToString();
				amountLabel.text = storecomponent.amount.ToString();
				titleLabel.text = storecomponent.title;
				descriptionLabel.text = storecomponent.description;
            
			}
			else
			{
				//Se n√£o tiver gold, abre o pop-up para comprar gold
				noMoneyPopup.SetActive(true);
			}
		}
	
	}
	
	/// <summary>
	/// Each Buy* handler records one reward kind from the current component and then shows the
	/// popup; nothing is granted until ConfirmPurchase runs.
	/// </summary>
	public void BuyGold()
	{
		buygold = storecomponent.amount;
		PopulatePopup();
	}
	
	public void BuyEnergy()
	{
		buyenergy = storecomponent.amount;
		PopulatePopup();
	}

	/// <summary>
	/// Time energy has no amount; the flag alone makes ConfirmPurchase extend the timed energy by
	/// five days.
	/// </summary>
	public void BuyTimeEnergy()
	{
		timeenergy = true;
		PopulatePopup();
	}

	public void BuyKey()
	{
		buykey = storecomponent.amount;
		PopulatePopup();
	}

	public void BuyMagicWand()
	{
		buymagicwand = storecomponent.amount;
		PopulatePopup();
	}
	
	public void BuyNormalRune()
	{
		buynormalrune = storecomponent.amount;
		PopulatePopup();
	}

	public void BuyRareRune()
	{
		buyrarerune = storecomponent.amount;
		PopulatePopup();
	}

	public void BuyBuddy()
	{
    	buybuddy = storecomponent.amount;
		PopulatePopup();
	}

	/// <summary>
	/// Takes the price from the matching currency and logs a GameAnalytics sink. Nothing is debited
	/// when prefabID is empty or when the component has neither currency flag.
	/// </summary>
	void Debit()
	{
		if(storecomponent.prefabID != string.Empty)
		{
			if(storecomponent.isPearl)
			{
				// The price goes in negated, the same call shape ConfirmPurchase uses with
				// positive amounts to grant gold.
				SaveLoadLordaria.SetPearl(-storecomponent.price);

				GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, ResourcesCurrencys.Pearl, storecomponent.price, storecomponent.gaType, storecomponent.gaID);
			}
			else if(storecomponent.isGold)
			{
				SaveLoadLordaria.SetCoins(-storecomponent.price);

                GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, ResourcesCurrencys.Gold, storecomponent.price, storecomponent.gaType, storecomponent.gaID);
			}
		}
    }
	
	/// <summary>
	/// No balance check is made here; only PopulatePopup compares the price with the balance.
	/// </summary>
	public void ConfirmPurchase()
	{
		AudioSFX.instance.PlayBuy();

		string gaResourceItemType = string.Empty;

		if(isGameplayStore) { gaResourceItemType = "Store Gameplay"; }
		else if(isLevelSelectStore) { gaResourceItemType = "Store Level Select"; } 

		string localCurrency = string.Empty;

		if(storecomponent.isPearl){ localCurrency = "pearl"; }
		else if(storecomponent.isGold) { localCurrency = "gold"; }

		Debit();

	   	// Gold, keys and magic wands are passed as the bought amount itself, like the negated
	   	// price in Debit. Energy and both rune kinds are read and added here instead. A kind that
	   	// was not picked passes 0.
	   	SaveLoadLordaria.SetCoins(buygold);
	   	SaveLoadLordaria.SetPremiumEnergy(SaveLoadLordaria.GetPremiumEnergy() + buyenergy);

        SaveLoadLordaria.SetKey(buykey);
	   	SaveLoadLordaria.SetMagicWand(buymagicwand);
	   	SaveLoadLordaria.SetCharacterPieces(SaveLoadLordaria.GetCharacterPieces() + buynormalrune);
		SaveLoadLordaria.SetCharacterPiecesRare(SaveLoadLordaria.GetCharacterPiecesRare() + buyrarerune);

		// Each granted kind with an amount above zero is logged as a GameAnalytics source with the
		// component's gaType and gaID.
		if(buygold > 0) { 
			GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Gold,
		                                         buygold, storecomponent.gaType, storecomponent.gaID); 
		}

		if(buyenergy > 0) { 
			GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Energy,
		                                         buyenergy, storecomponent.gaType, storecomponent.gaID); 
		}

		if(buykey > 0) { 
			GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Key,
				                                         buykey, storecomponent.gaType, storecomponent.gaID); 
		}

		if(buymagicwand > 0) { 
			GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.MagicWand,
		                                         buymagicwand, storecomponent.gaType, storecomponent.gaID); 
		}

		if(buynormalrune > 0) { 
			GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.NormalRune,
				                                         buynormalrune, storecomponent.gaType, storecomponent.gaID); 
		}

		if(buyrarerune > 0) { 
			GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.RareRune,
				                                         buyrarerune, storecomponent.gaType, storecomponent.gaID); 
		}

		// A buddy unlocks the component's type and color and starts its level at 0 under the key
		// char_<type>_<color>; for example, type 2 and color 1 give char_2_1.
		if(buybuddy > 0) 
		{ 
			SaveLoadLordaria.SetMyBuddies(storecomponent.buddytype, storecomponent.buddycolor);
			SaveLoadLordaria.SetBuddyLevel("char_" + storecomponent.buddytype + "_" +  storecomponent.buddycolor, 0);

			GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Buddy, 
				                                     buybuddy, storecomponent.gaType, storecomponent.gaID);


			// The design event id is getBuddie: followed by that same char_<type>_<color> key, and
			// it is sent with the value 1.
			StringBuilder _designEventString = new StringBuilder();
			_designEventString.Append("getBuddie:");
			_designEventString.Append("char_"); 
			_designEventString.Append(storecomponent.buddytype);
			_designEventString.Append("_");
			_designEventString.Append(storecomponent.buddycolor);

			var _designEventStringFinal = _designEventString.ToString();

			GameAnalytics.NewDesignEvent(_designEventStringFinal, 1f);
		}

        // Relogio is started as a coroutine with a callback, so the end time may be written after
        // this method has already cleared the picks and closed the popup.
        if(timeenergy)
        {
        	SaveLoadLordaria.SetHasTimeEnergy("true");

			StartCoroutine(DatabaseAcess.instance.Relogio((value) => {
			    // An end time that is already stored is pushed five days further; with none
			    // stored, five days are added to the time the callback received.
			    if (SaveLoadLordaria.GetTimeEnergy() != null)
			    {
			        DateTime _olddatetimeenergy = DateTime.Parse(SaveLoadLordaria.GetTimeEnergy());
			        SaveLoadLordaria.SetTimeEnergy(_olddatetimeenergy.AddDays(5).ToString());
			    }
			    else
			    {
			        // value.time is read at fixed positions: characters 0-1 day, 3-4 month, 6-9
			        // year, 11-12 hour, 14-15 minute and 17-18 second. Int32.Parse throws if any
			        // of those spots is not numeric.
			        string date = value.time.Substring(0, 10);
			        string time = value.time.Substring(11);

			        DateTime bonusDateTimeTemp = new DateTime(Int32.Parse(date.Substring(6, 4)), Int32.Parse(date.Substring(3, 2)), Int32.Parse(date.Substring(0, 2)), Int32.Parse(time.Substring(0, 2)), Int32.Parse(time.Substring(3, 2)), Int32.Parse(time.Substring(6, 2)));
			        DateTime bonusDateTime = bonusDateTimeTemp.AddDays(5);

			        SaveLoadLordaria.SetTimeEnergy(bonusDateTime.ToString());
			    }

			    // Five seconds after the new end time is saved, DelayFreeze calls Freeze on the
			    // scene's Energy.
			    Invoke ("DelayFreeze", 5f);

			}));
    	}

		if(levelmanager != null)
		{
		    levelmanager.UpdateHUD();
		}
		
		if(tanksmanager != null)
		{
			tanksmanager.UpdateHUD();
		}

		Party party = FindObjectOfType<Party>();
		if(party != null){
			party.UpdateEnergy();
		}
		// Clearing the picks keeps the next ConfirmPurchase from granting these rewards again.
		ClearPicks();
	    ClosePopUp();
	    popup.GetComponent<Animator>().SetTrigger("close");
	}

	void DelayFreeze()
	{
		Energy energy = FindObjectOfType<Energy>();

		energy.Freeze();
	}

	/// <summary>
	/// seedsinapp is set before BuyConsumable, and BuyINAPPSeeds differs only in setting it to
	/// true; the product id comes from the component's inAPPID.
	/// </summary>
	public void BuyINAPP()
	{
		Store.instance.seedsinapp = false;
		Store.instance.BuyConsumable(storecomponent.inAPPID);
	}

	public void BuyINAPPSeeds()
	{
		Store.instance.seedsinapp = true;
		Store.instance.BuyConsumable(storecomponent.inAPPID);
	}
	
	public void ClosePopUp()
	{
		if(storecomponent.popupItemSprite != null)
		{
			storecomponent.popupItemSprite.SetActive(false);
		}
	}
	
	/// <summary>
	/// Hides the wait popup and refreshes the HUDs, the buddy color UI and every StoreUIComponent's
	/// price color for the new balances. It then plays the buy sound and shows confirmpopup
	/// delayopen seconds later.
	/// </summary>
	public void BoughtPopup()
	{
		if(waitpopup != null)
		{
			waitpopup.SetActive(false);
		}

		if(levelmanager != null)
		{
		    levelmanager.UpdateHUD();
		}
		
		if(tanksmanager != null)
		{
			tanksmanager.UpdateHUD();
		}

		if(buddievo != null)
		{
			buddievo.UpdateColorUI();
		}

		StoreUIComponent[] _component = FindObjectsOfType<StoreUIComponent>();

		for (int i = 0; i < _component.Length; i++)
		{
			_component[i].UpdateColorComponent();
		}

		StartCoroutine(BuoghtPopupDelayed());
	}

	IEnumerator BuoghtPopupDelayed()
	{
		AudioSFX.instance.PlayBuy();
		yield return new WaitForSeconds(delayopen);
		confirmpopup.SetActive(true);
	}

	/// <summary>
	/// Repeats PopulatePopup's balance test and, only when the price is above the balance, opens
	/// the matching pearl or gold context of the scene's StoreContextManager.
	/// </summary>
	public void NoMoney()
	{
		if(storecomponent.isPearl)
		{
			if(storecomponent.price > SaveLoadLordaria.GetPearl())
			{
				StoreContextManager buycontext = FindObjectOfType<StoreContextManager>();
				buycontext.ContextPearl();
			}
		}
		else if(storecomponent.isGold)
		{
				if(storecomponent.price > SaveLoadLordaria.GetCoins()){
				StoreContextManager buycontext = FindObjectOfType<StoreContextManager>();
				buycontext.ContextGold();
			}
		}
	}
	public void Error(){
		if(waitpopup != null){
			waitpopup.SetActive(false);
		}
	}
}
