using UnityEngine;

public class SeedsLordaria : MonoBehaviour
{
	private StoreManager _store;
	private bool _fallback;

	void Start()
	{
		_store = FindObjectOfType<StoreManager>();

		// Subscribe to events from Seeds SDK
		Seeds.Instance.OnInAppMessageClicked += (messageId) =>
		{
			_store.BuyINAPPSeeds();
			Debug.Log("COMPRA SEEDS INICIADA " + messageId);
		};

		Seeds.Instance.OnInAppMessageDismissed += (messageId) =>
		{
			Debug.Log("AD CLOSED " + messageId);
		};

		Seeds.Instance.OnInAppMessageLoadSucceeded += (messageId) =>
		{
			Debug.Log("OnInAppMessageLoadSucceeded" + messageId);

			if (_fallback)
			{
				_fallback = false;
				if(_store.waitpopup!=null){
				_store.waitpopup.SetActive (true);
				}

				ShowOrLoadSeedsPromo();
			}
		};

		Seeds.Instance.OnInAppMessageShownSuccessfully += (messageId) =>
		{
			Debug.Log("OnInAppMessageShownSuccessfully" + messageId);
		};

		Seeds.Instance.OnInAppMessageShownInsuccessfully += (messageId) =>
		{
			Debug.Log("OnInAppMessageShownInsuccessfully" + messageId);
		};

		Seeds.Instance.OnNoInAppMessageFound += (messageId) =>
		{
			Debug.Log("OnNoInAppMessageFound" + messageId);

			if (_fallback)
			{
				if(_store.waitpopup!=null){
				_store.waitpopup.SetActive(true);
				}
				ShowOrLoadSeedsPromo();
			}
			
		};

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
