/*
 * Shows one of four real-money offers per server day and counts down to its end. If the game is
 * online, OnEnable takes the server time. Timer then either restores the saved offer while its
 * saved end time is still ahead, or lets GetNextPromotion pick a new one. The chosen offer is
 * saved as the last promo id (0 energy, 1 pearls, 2 magic wand, 3 gold), and BuyOffer reads that
 * id to decide which product to buy. TimerCoroutine ticks a local copy of the server time and
 * rolls over to the next offer once the day has ended.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;
using UnityEngine.Purchasing;


public class StorePromotion : MonoBehaviour
{
	[Header("Promotions")]
	public GameObject promoEnergy;
	
	/*
	 * 
	 * Id = 1
	 * 
	 */
	public GameObject promoPearls;
	
	/*
	 * 
	 * 
	 * Id = 2
	 * 
	 * 
	 * 
	 */
	public GameObject promoMagicWand;
	
	public GameObject promoGold;
	
	[Header("Geral References")]
	public Text offerPriceLabel;
	public Text offerDescription;
	public Text offerTimer;
	public Animator promoanim;
	public Button promobtn;
	public Text freeAmount;
	public Image spritefree;
	public Sprite[] spritesfree;

	private DateTime date;
	private DateTime endbonusdate;

	//Classification of random promotion
	int promo1 = 25;
	/// <summary>
	/// Together with promo1, these are percentage bands over Random.Range(0,100): 0-24 energy,
	/// 25-49 pearls, 50-74 magic wand, 75-99 gold.
	/// </summary>
	int promo2 = 25
		;
	int promo3 = 25;
	int promo4 = 25;

	public string promotionGaID = string.Empty;
	
	//INAPP IDs
	string inapIDEnergy = "buyenergy";
	/// <summary>
	/// Store product ids; the same id is used both to read the localized price and to start the
	/// purchase.
	/// </summary>
	string inapIDPearls = "buypearlpack300off";
	string inapIDMagicWand = "buymagicwand300off";
	string inapIDGold = "buygold200off";

	/// <summary>
	/// When offline, the buy button is disabled and no offer or timer is set up.
	/// </summary>
	void OnEnable()
	{
		if(!SupremeTimer.instance.isOffline)
		{
			promobtn.interactable = true;

		date = SupremeTimer.instance.ServerTime();

			Timer();
		}else{
			promobtn.interactable = false;
		}
	}

	private void Timer()
	{
		
		if (SaveLoadLordaria.GetPromoEnergy() != null)
		{
			DateTime newenergydate = DateTime.Parse(SaveLoadLordaria.GetPromoEnergy());
			// Until the saved end time passes, the offer for the last promo id is shown again; any
			// id other than 1, 2 or 3 shows energy and resets the id to 0.
			if(date > newenergydate) 
			{ 
				GetNextPromotion();
            } 
            else
            {
				if(SaveLoadLordaria.GetLastPromoID() == 1)
				{
					PromoPearl();
				  	SaveLoadLordaria.SetLastPromoID(1);
				}
				else if(SaveLoadLordaria.GetLastPromoID() == 2)
				{
					PromoMagicWand();
				  	SaveLoadLordaria.SetLastPromoID(2);
				}
				else if(SaveLoadLordaria.GetLastPromoID() == 3)
				{
					PromoGold();
				  	SaveLoadLordaria.SetLastPromoID(3);
				}
		  		else
		  		{
					PromoEnergy();
				  	SaveLoadLordaria.SetLastPromoID(0);
		  		}
				
				StartCoroutine(TimerCoroutine());
			}
		}
		else
		{
			GetNextPromotion();
        }
	}
	
	private void ResetPromotion()
	{
		promoEnergy.SetActive(false);
		promoMagicWand.SetActive(false);
		promoGold.SetActive(false);
		promoPearls.SetActive(false);
        spritefree.sprite = null;
	}

	private void GetNextPromotion()
	{
		ResetPromotion();
        // The offer ends at 23:59:59 of the current server day, and this end time is saved as a
        // string that Timer and TimerCoroutine parse back.
        DateTime oldTime = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);

		endbonusdate = oldTime;

		SaveLoadLordaria.SetPromoEnergy(endbonusdate.ToString());

		Promotion();
		
		StartCoroutine(TimerCoroutine());
	}

	private void Promotion()
	{
		// A band whose offer was also the last one shown is skipped, and the fallback steps one
		// place along the cycle 0, 1, 2, 3, 0. With rand 30 and last id 1, pearls is rejected and
		// magic wand (id 2) is shown, so the same offer never appears twice in a row.
		int rand = UnityEngine.Random.Range(0,100);
		
		if(rand >= 0 && rand < promo1 && SaveLoadLordaria.GetLastPromoID() != 0)
		{
			PromoEnergy();
		  	SaveLoadLordaria.SetLastPromoID(0);
		}
		else if(rand >= promo1 && rand < promo1 + promo2 && SaveLoadLordaria.GetLastPromoID() != 1)
		{
			PromoPearl();
		  	SaveLoadLordaria.SetLastPromoID(1);
		}
		else if(rand >= promo1 + promo2 && rand < promo1 + promo2 + promo3 && SaveLoadLordaria.GetLastPromoID() != 2)
		{
			PromoMagicWand();
		  	SaveLoadLordaria.SetLastPromoID(2);
		}
		else if(rand >= promo1 + promo2 + promo3 && SaveLoadLordaria.GetLastPromoID() != 3)
		{
		  PromoGold();
		  SaveLoadLordaria.SetLastPromoID(3);
		
		}
		else if(SaveLoadLordaria.GetLastPromoID() == 0)
		{
			PromoPearl();
		  	SaveLoadLordaria.SetLastPromoID(1);
		}
		else if(SaveLoadLordaria.GetLastPromoID() == 1)
		{
			PromoMagicWand();
		  	SaveLoadLordaria.SetLastPromoID(2);
		}
		else if(SaveLoadLordaria.GetLastPromoID() == 2)
		{
			PromoGold();
		  	SaveLoadLordaria.SetLastPromoID(3);
		}
		else
		{
			PromoEnergy();
		  	SaveLoadLordaria.SetLastPromoID(0);
		}
	}
	
	private void PromoEnergy()
	{
	    promoEnergy.SetActive(true);

		// The price is read from Store.m_StoreController, so the store controller must be
		// initialized before any offer is shown.
		offerPriceLabel.text = Store.m_StoreController.products.WithID(inapIDEnergy).metadata.localizedPriceString;
        
		offerDescription.text ="X 140";
        freeAmount.text = "+ 180 energy";
        spritefree.sprite = spritesfree[0];
        promotionGaID = "item22";
	}
	
	private void PromoPearl()
	{
		promoPearls.SetActive(true);
		offerPriceLabel.text = Store.m_StoreController.products.WithID(inapIDPearls).metadata.localizedPriceString;
		
		offerDescription.text ="X 8.400";
		freeAmount.text = "+ 16.500 Pearls";
		spritefree.sprite = spritesfree[1];
		promotionGaID = "item23";
	}
	
	private void PromoMagicWand()
	{
		promoMagicWand.SetActive(true);
		offerPriceLabel.text = Store.m_StoreController.products.WithID(inapIDMagicWand).metadata.localizedPriceString;
		
		offerDescription.text ="X 1";
		freeAmount.text = "+ 3 Magic Wand + 20.000 Gold";
		spritefree.sprite = spritesfree[2];
		promotionGaID = "item24";
	}
	
	private void PromoGold()
	{
		promoGold.SetActive(true);
		offerPriceLabel.text = Store.m_StoreController.products.WithID(inapIDGold).metadata.localizedPriceString;
		
		offerDescription.text ="X 100.000";
		freeAmount.text = "+ 100.000 Gold";
		spritefree.sprite = spritesfree[3];
		promotionGaID = "item21";
	}

	/// <summary>
	/// Buys by the saved last promo id, not by what is on screen; ids outside 0-3 buy nothing.
	/// </summary>
	public void BuyOffer()
	{
		if(SaveLoadLordaria.GetLastPromoID() == 0)
		{
			Store.instance.BuyConsumable(inapIDEnergy);
		}

		else if(SaveLoadLordaria.GetLastPromoID() == 1)
		{
			Store.instance.BuyConsumable(inapIDPearls);
		}

		else if(SaveLoadLordaria.GetLastPromoID() == 2)
		{
			Store.instance.BuyConsumable(inapIDMagicWand);
		}

		else if(SaveLoadLordaria.GetLastPromoID() == 3)
		{
			Store.instance.BuyConsumable(inapIDGold);
		}
	}
	
	
	private IEnumerator TimerCoroutine()
	{
		DateTime _olddate = DateTime.Parse(SaveLoadLordaria.GetPromoEnergy());

		while(true)
		{
			yield return new WaitForSeconds(1);

			if(SaveLoadLordaria.GetPromoEnergy() != null)
			{
				// Advances the local time by one second per tick instead of querying the server
				// again. The label shows the time left until 23:59:59; for example, 22:15:40 shows
				// 01:44:19.
				date = date.AddSeconds(1);
				offerTimer.text = (23 - date.Hour).ToString("00") + ":" +
					(59 - date.Minute).ToString("00") + ":" +
						(59 - date.Second).ToString("00");

				if(date > _olddate){
					promoanim.SetTrigger("change");
					// Waits for the change animation, then GetNextPromotion starts a fresh
					// coroutine, and break ends this one.
					yield return new WaitForSeconds(0.4f);
					GetNextPromotion();
					break;
				}
			}
		}
	}
}
