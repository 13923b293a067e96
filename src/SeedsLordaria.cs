/*
 * Connects the Seeds in-app message SDK to the store: Start attaches handlers to the shared Seeds
 * instance, and a click on a message starts the store's Seeds purchase. ShowOrLoadSeedsPromo
 * either shows the "box-of-pearls" message or requests it and sets _fallback, so a later load
 * event retries the show. OnDestroy removes the same handlers.
 */
using UnityEngine;

public class SeedsLordaria : MonoBehaviour
{
	private StoreManager _store;
	private bool _fallback;
	/// <summary>
	/// Each handler is kept in a field so OnDestroy can pass the identical delegate to -=; a new
	/// lambda there would remove nothing.
	/// </summary>
	private System.Action<string> _clicked, _dismissed, _loaded, _shown, _notShown, _notFound;

	void Start()
	{
		_store = FindObjectOfType<StoreManager>();

		// Subscribe to events from Seeds SDK
		Seeds.Instance.OnInAppMessageClicked += _clicked = (messageId) =>
		{
			_store.BuyINAPPSeeds();
			Debug.Log("COMPRA SEEDS INICIADA " + messageId);
		};

		Seeds.Instance.OnInAppMessageDismissed += _dismissed = (messageId) =>
		{
			Debug.Log("AD CLOSED " + messageId);
		};

		Seeds.Instance.OnInAppMessageLoadSucceeded += _loaded = (messageId) =>
		{
			Debug.Log("OnInAppMessageLoadSucceeded" + messageId);

			// Only a load started by ShowOrLoadSeedsPromo is acted on. Clearing the flag first
			// means the repeat call, now finding the message loaded, shows it instead of
			// requesting again.
			if (_fallback)
			{
				_fallback = false;
				if(_store.waitpopup!=null){
				_store.waitpopup.SetActive (true);
				}

				ShowOrLoadSeedsPromo();
			}
		};

		Seeds.Instance.OnInAppMessageShownSuccessfully += _shown = (messageId) =>
		{
			Debug.Log("OnInAppMessageShownSuccessfully" + messageId);
		};

		Seeds.Instance.OnInAppMessageShownInsuccessfully += _notShown = (messageId) =>
		{
			Debug.Log("OnInAppMessageShownInsuccessfully" + messageId);
		};

		Seeds.Instance.OnNoInAppMessageFound += _notFound = (messageId) =>
		{
			Debug.Log("OnNoInAppMessageFound" + messageId);

			// Unlike the load handler, this handler leaves _fallback set.
			if (_fallback)
			{
				if(_store.waitpopup!=null){
				_store.waitpopup.SetActive(true);
				}
				ShowOrLoadSeedsPromo();
			}
			
		};

	}

	// The Seeds instance outlives this scene: its handlers go with this component.
	void OnDestroy()
	{
		Seeds.Instance.OnInAppMessageClicked -= _clicked;
		Seeds.Instance.OnInAppMessageDismissed -= _dismissed;
		Seeds.Instance.OnInAppMessageLoadSucceeded -= _loaded;
		Seeds.Instance.OnInAppMessageShownSuccessfully -= _shown;
		Seeds.Instance.OnInAppMessageShownInsuccessfully -= _notShown;
		Seeds.Instance.OnNoInAppMessageFound -= _notFound;
	}

	public void ShowOrLoadSeedsPromo(){
		if (Seeds.Instance.IsInAppMessageLoaded("box-of-pearls"))
		{
			Seeds.Instance.ShowInAppMessage("box-of-pearls");
			Debug.Log("AD carregado");
		} else {
			Seeds.Instance.RequestInAppMessage("box-of-pearls", Store.instance.seedsValue);

			Debug.Log(" Fallback behavior");
            _fallback = true;
		}
	}
}
