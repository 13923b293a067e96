/*
 * Plain records built from MiniJSON dictionaries in server replies. Each constructor reads fixed
 * keys and stores the values with ToString, so a missing key throws KeyNotFoundException. The
 * exceptions are leve and mund in Player, which stay null when absent.
 */
using System.Collections.Generic;
using Facebook.MiniJSON;



public class Errors
{   

	public Errors(IDictionary<string,object> dict){
		// ToString followed by int.Parse accepts the code whether it arrives as a number or as the
		// string "0".
		error      = int.Parse (dict["error"].ToString ());
	}

	public int error         {get;set;}

}

public class Clock
{   

	public Clock(IDictionary<string,object> dict){
		error      = int.Parse (dict["error"].ToString ());
		time 		= dict["time"].ToString ();
	}

	public int error         {get;set;}
	public string time         {get;set;}

}


public class Player
{   

	public Player(IDictionary<string,object> dict){
		error      = int.Parse (dict["error"].ToString ());
		player = dict["player"].ToString ();
		// The empty catch makes these keys optional, so they stay null when missing.
		try{leve = dict["leve"].ToString ();}catch{}
		try{mund = dict["mund"].ToString ();}catch{}
	}

	public int error         {get;set;}
	public string player         {get;set;}
	public string leve         {get;set;}
	public string mund         {get;set;}


}

public class Score
{   

	public Score(IDictionary<string,object> dict){
		error      = int.Parse (dict["error"].ToString ());
		// The as cast leaves ranking null when the value is not a List<object>.
		ranking = dict["ranking"] as List<object>;
	}

	public int error         {get;set;}
	public List<object> ranking         {get;set;}


}

public class Progress
{   

	public Progress(IDictionary<string,object> dict){
		error      = int.Parse (dict["error"].ToString ());
		leve = dict["leve"].ToString ();
		mund = dict["mund"].ToString ();
		foto = dict["foto"].ToString ();
	}

	public int error         {get;set;}
	public string leve         {get;set;}
	public string mund         {get;set;}
	public string foto         {get;set;}

}

public class Ranking
{   

	public Ranking(IDictionary<string,object> dict){
		// All four values stay strings, including the position and the points.
		posicao = dict["posicao"].ToString ();
		nome = dict["nome"].ToString ();
		foto = dict["foto"].ToString ();
		pontos = dict["pontos"].ToString ();
	}

	public string posicao         {get;set;}
	public string nome         {get;set;}
	public string foto         {get;set;}
	public string pontos         {get;set;}

}

public class FBFriendsinfo
{   

	public FBFriendsinfo(IDictionary<string,object> dict){
		level = dict["level"].ToString ();
		world = dict["world"].ToString ();
	}

	public string level         {get;set;}
	public string world         {get;set;}
}
