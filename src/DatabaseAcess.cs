/*
 * Sends form POST requests to a single web service and turns the JSON replies into typed records.
 * A singleton component hosts the coroutines. Each request method builds a WWWForm, waits a
 * bounded time for the reply and parses it with MiniJSON. It stores the resulting Errors record in
 * errosClient before branching on its code. Parsed results are also cached in the matching
 * property and passed to the caller's callback, and callers must drive every method with
 * StartCoroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Facebook.MiniJSON;
using GameAnalyticsSDK;


public class DatabaseAcess : MonoBehaviour {

	/// <summary>
	/// Filled on the first access to instance and reused afterwards.
	/// </summary>
	private static DatabaseAcess _instance;

	private Errors _errorsClient;
	private FBFriendsinfo _fbInfo;
	private Player _player;
	private Score _score;
	private Progress _progress;
	private Clock _clock;
	private IList<object> _rankinginfos;
	

	/// <summary>
	/// Written by Facebookingame after a Facebook login; this class never reads them.
	/// </summary>
	public string[] friendsID;
	public string myname;

	/// <summary>
	/// Callers mix these into the text they hash with Encripty.CalculateSHA1 to build the boom
	/// field.
	/// </summary>
	public string sha1cadastrarjogador = "REGISTER_SALT_PLACEHOLDER";// Cadastrarjogador
	public string sha1salvarpontuacao = "SCORE_SALT_PLACEHOLDER";//Salvarpontuacao
	public string sha1sync = "SYNC_SALT_PLACEHOLDER";//Sincronizaramigos
	public string sha1atualizarfasejogador = "LEVEL_SALT_PLACEHOLDER";//atualizarfasejogador


	/// <summary>
	/// Each method appends its endpoint path, such as "salvarpontuacao/?", to this base.
	/// </summary>
	private static string urlbasica = "https://lordaria.game.example/ws/";

	/// <summary>
	/// Reuses a scene object named DatabaseAcess if one exists, adding the component when it lacks
	/// one; only a newly created object is marked DontDestroyOnLoad.
	/// </summary>
	public static DatabaseAcess instance {
		get {
			if(_instance ==null)
			{
				GameObject manager = GameObject.Find("DatabaseAcess");
				if (manager == null) {
					#region GameManager initial configuration
					manager = new GameObject("DatabaseAcess");
					DontDestroyOnLoad(manager);
					manager.AddComponent<DatabaseAcess>();
					#endregion
				}else if (manager.GetComponent<DatabaseAcess>() == null) {
					manager.AddComponent<DatabaseAcess>();
				}
				
				_instance = manager.GetComponent<DatabaseAcess>();

			}
			return _instance;
		}

	}
	public Errors errosClient
	{ 
		get{return _errorsClient;}
		set{ _errorsClient = value;}
	}

	public FBFriendsinfo fbinfo
	{
		get{return _fbInfo;}
		set{_fbInfo = value;}
	}

	public Player player
	{
		get{return _player;}
		set{_player = value;}
	}

	public Score score
	{
		get{return _score;}
		set{_score = value;}
	}

	public Progress progress
	{
		get{return _progress;}
		set{_progress = value;}
	}

	public Clock clock
	{
		get{return _clock;}
		set{_clock = value;}
	}

	public IList<object> rankingInfos{
		get{ return _rankinginfos;}
		set{ _rankinginfos = value;}
	}




	void Start () 
	{
	}


	/// <summary>
	/// Registers a player. result gets null on timeout or transport error, and the new Player on
	/// code 0 after its ID is saved through SaveLoadLordaria. Code 1 or any other code ends without
	/// calling result, and codes other than 1 are also printed.
	/// </summary>
	public IEnumerator Cadastrarjogador(string _nome,string _fabe, string _foto, string _gace, string _gopl,int _leve, int _mund ,string _boom, Action<Player> result) 
	{
		string url = "cadastrarjogador/?";


		WWWForm form = new WWWForm();
		form.AddField("nome", _nome);
		form.AddField("fabe",_fabe);
		form.AddField("foto",_foto);
		form.AddField("gace",_gace);
		form.AddField("gopl",_gopl);
		form.AddField("leve",_leve);
		form.AddField("mund",_mund);

		form.AddField("boom", _boom);

		byte[] rawData = form.data;

		var www = new WWW(urlbasica + url, rawData);




		// Adds scaled frame time, so the 20-second limit counts game time rather than real time.
		float time = 0;           
		while (!www.isDone) 
		{
			time += Time.deltaTime;
			if (time > 20.0f) break;                
			yield return null;
		}

		// A request still running after the limit counts as failed, just like a transport error.
		if (!www.isDone || !string.IsNullOrEmpty(www.error)){
			result(null);
			yield break;
		}

		// Assumes the body is a JSON object; Errors then requires an "error" key.
		var dict = (IDictionary<string,object>)Json.Deserialize(www.text);





		Errors _errors = new Errors (dict);
		// Stored before branching so callers can read the code even when result is not called.
		this.errosClient = _errors;

		if (_errors.error != 0 && _errors.error != 1) {
			print ("errors.error " + _errors.error);
			yield break;
		}


		if (_errors.error == 0) {

			Player _player = new Player (dict);
			this.player = _player;

			// Later requests send this saved ID as joga.
			SaveLoadLordaria.SetPlayerID (_player.player);

			result (player);
				
				
		}else {
				
			yield break;

		}

	}


	/// <summary>
	/// Looks up the score ranking for a player, level and world. Unlike the other requests, every
	/// failure calls result with null, including a nonzero code or a missing key.
	/// </summary>
	public IEnumerator Consultarpontuacao(string _joga,int _leve, int _mund, Action<Score> result) 
		{
			string url = "consultarpontuacao/?";


			WWWForm form = new WWWForm();
			form.AddField("joga", _joga);
			form.AddField("leve", _leve);
			form.AddField("mund",_mund);

			byte[] rawData = form.data;

			var www = new WWW(urlbasica + url, rawData);




			float time = 0;           
			while (!www.isDone) 
			{
				time += Time.deltaTime;
				if (time > 20.0f) break;                
				yield return null;
			}

			if (!www.isDone || !string.IsNullOrEmpty(www.error)){
				result(null);
				yield break;
			}

			try {
				var dict = (IDictionary<string,object>)Json.Deserialize(www.text);

				// Cached before the error check, so rankingInfos changes even when the code is
				// nonzero; a reply without "ranking" jumps to the catch.
				this.rankingInfos =  dict["ranking"] as IList<object>;


		

				Errors _errors = new Errors (dict);
				this.errosClient = _errors;

				if (_errors.error != 0) {

					result(null);
					yield break;
				}


				if (_errors.error == 0) {

					Score _score = new Score (dict);
					this.score = _score;

					result(this.score);
				}else {

					yield break;

				}
			} catch (KeyNotFoundException) {
				// Reached when a required key such as "ranking" or "error" is absent.
				result(null);
			}

		}



	/// <summary>
	/// Loads a player's saved level, world and photo. result gets null only on timeout or transport
	/// error, and a nonzero code ends without a callback. A success reply missing leve, mund or
	/// foto throws inside Progress.
	/// </summary>
	public IEnumerator Consultarjogador(string _joga, string _tidp,Action<Progress> result) 
		{
			string url = "consultarjogador/?";


			WWWForm form = new WWWForm();
			form.AddField("joga", _joga);
			form.AddField("tidp", _tidp);

			byte[] rawData = form.data;

			var www = new WWW(urlbasica + url, rawData);




			float time = 0;           
			while (!www.isDone) 
			{
				time += Time.deltaTime;
				if (time > 20.0f) break;                
				yield return null;
			}

			if (!www.isDone || !string.IsNullOrEmpty(www.error)){
				result(null);
			yield break;
}

			var dict = (IDictionary<string,object>)Json.Deserialize(www.text);







			Errors _errors = new Errors (dict);
			this.errosClient = _errors;

			if (_errors.error != 0) {

				yield break;
			}


			if (_errors.error == 0) {

				Progress _progress = new Progress (dict);
				this.progress = _progress;

				result(this.progress);
			}else {

				yield break;

			}

		}


	/// <summary>
	/// Submits a score. On code 0 result receives the Errors record, not a score; any other code
	/// ends without calling result.
	/// </summary>
	public IEnumerator Salvarpontuacao(string _joga,int _leve, int _mund, int _scor,string _boom, Action<Errors> result) 
			{
				string url = "salvarpontuacao/?";


				WWWForm form = new WWWForm();
				form.AddField("joga", _joga);
				form.AddField("leve", _leve);
				form.AddField("mund",_mund);
				form.AddField("scor",_scor);
				form.AddField("boom",_boom);

				byte[] rawData = form.data;

				var www = new WWW(urlbasica + url, rawData);




				float time = 0;           
				while (!www.isDone) 
				{
					time += Time.deltaTime;
					if (time > 20.0f) break;                
					yield return null;
				}

				if (!www.isDone || !string.IsNullOrEmpty(www.error)){

					result(null);
					yield break;
				}

				var dict = (IDictionary<string,object>)Json.Deserialize(www.text);





				Errors _errors = new Errors (dict);
				this.errosClient = _errors;

				if (_errors.error != 0) {
					yield break;
				}


			if (_errors.error == 0) {
				result (this.errosClient);

			} else {

					yield break;

				}

		}

	/// <summary>
	/// Code 4 reaches result just like 0, so callers tell them apart by the record's error value;
	/// other nonzero codes end without a callback.
	/// </summary>
	public IEnumerator Atualizarfasejogador(string _joga, int _leve, int _mund, string _boom,Action<Errors> result) 
				{
					string url = "atualizarfasejogador/?";


					WWWForm form = new WWWForm();
					form.AddField("joga", _joga);
					form.AddField("leve", _leve);
					form.AddField("mund",_mund);
					form.AddField("boom",_boom);

					byte[] rawData = form.data;

					var www = new WWW(urlbasica + url, rawData);




					float time = 0;           
					while (!www.isDone) 
					{
						time += Time.deltaTime;
						if (time > 20.0f) break;                
						yield return null;
					}

					if (!www.isDone || !string.IsNullOrEmpty(www.error)){
						result(null);
						yield break;
					}

					var dict = (IDictionary<string,object>)Json.Deserialize(www.text);





					Errors _errors = new Errors (dict);
					this.errosClient = _errors;

					if (_errors.error != 0 && _errors.error != 4) {
						yield break;
					}


					if (_errors.error == 0) {
						result (this.errosClient);

				} else if(_errors.error == 4){
					result (this.errosClient);

				}else {
						yield break;

					}

			}

	/// <summary>
	/// Updates the profile fields of an existing player ID. Only code 0 reaches result, or null on
	/// a timeout or transport failure.
	/// </summary>
	public IEnumerator Atualizardadosjogador(string _joga, string _nome, string _fabe, string _foto, string _gace, string _gopl,string _boom, Action<Errors> result) 
			{
				string url = "atualizardadosjogador/?";


				WWWForm form = new WWWForm();
				form.AddField("joga", _joga);
				form.AddField("nome", _nome);
				form.AddField("fabe",_fabe);
				form.AddField("foto",_foto);
				form.AddField("gace",_gace);
				form.AddField("gopl",_gopl);
				form.AddField("boom",_boom);

				byte[] rawData = form.data;

				var www = new WWW(urlbasica + url, rawData);




				float time = 0;           
				while (!www.isDone) 
				{
					time += Time.deltaTime;
					if (time > 20.0f) break;                
					yield return null;
				}

				if (!www.isDone || !string.IsNullOrEmpty(www.error)){
					result(null);
					yield break;
				}

				var dict = (IDictionary<string,object>)Json.Deserialize(www.text);





				Errors _errors = new Errors (dict);
				this.errosClient = _errors;

				if (_errors.error != 0) {
					yield break;
				}


				if (_errors.error == 0) {
					result (this.errosClient);

				}else {

					yield break;

				}

		}

	/// <summary>
	/// Sends the whole friend list as one faam string; the callback follows the same rules as
	/// Salvarpontuacao.
	/// </summary>
	public IEnumerator Sincronizaramigos(string _joga, string _faam, string _boom, Action<Errors> result) 
				{
					string url = "sincronizaramigos/?";

					WWWForm form = new WWWForm();
					form.AddField("joga", _joga);
					form.AddField("faam", _faam);
					form.AddField("boom",_boom);

					byte[] rawData = form.data;

					var www = new WWW(urlbasica + url, rawData);




					float time = 0;           
					while (!www.isDone) 
					{
						time += Time.deltaTime;
						if (time > 20.0f) break;                
						yield return null;
					}

					if (!www.isDone || !string.IsNullOrEmpty(www.error)){
						result(null);
						yield break;
					}

					var dict = (IDictionary<string,object>)Json.Deserialize(www.text);






					Errors _errors = new Errors (dict);
					this.errosClient = _errors;

					if (_errors.error != 0) {
						yield break;
					}


					if (_errors.error == 0) {
					result (this.errosClient);

				} else {

						yield break;

					}

		}



	/// <summary>
	/// Asks the server for its time, with a 10-second limit instead of 20.
	/// </summary>
	public IEnumerator Relogio(Action<Clock> result) 
		{
			string url = "relogio";

			WWWForm form = new WWWForm();
			// The endpoint takes no parameters, so a single empty field gives the form a body to
			// post.
			form.AddField(string.Empty, string.Empty);

			byte[] rawData = form.data;

			var www = new WWW(urlbasica + url, rawData);




			float time = 0;           
			while (!www.isDone) 
			{
				time += Time.deltaTime;
				if (time > 10.0f) break;                
				yield return null;
			}

			if (!www.isDone || !string.IsNullOrEmpty(www.error)){
				result(null);
				yield break;
			}

			var dict = (IDictionary<string,object>)Json.Deserialize(www.text);



		
			Errors _errors = new Errors (dict);
			this.errosClient = _errors;

			if (_errors.error != 0) {
				print ("errors.error " + _errors.error);
				yield break;
			}


			if (_errors.error == 0) {

				// time stays the raw string from the reply; nothing here parses it.
				Clock _clock = new Clock (dict);
				this.clock = _clock;


				result (clock);


			}else {

				yield break;

			}

		}


}
