// Stand-in for the cross-promotion advert service and its client: in place of the download, the
// advert list is read from adverts.json (stubs/) with LitJson. An advert's image is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;

public class IASAdvert {
	
	public string id;
	public string image;
	public string link;
	
	public Texture2D getTexture(){
		return new Texture2D(1, 1){ name = image };
	}
	
	public string getLinkURL(){
		return link;
	}
}

public class BackScreenConnect {
	
	public static List<IASAdvert> adverts = JsonMapper.ToObject<List<IASAdvert>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "stubs", "adverts.json")));
	
	public static bool has_downloaded_adverts = true;
	
	static System.Random random = new System.Random();
	
	/// <summary>
	/// The id of a random advert other than the two given, or string.Empty where none is left.
	/// </summary>
	public static string getRandomSlot(string notThis, string norThis){
		IASAdvert[] left = adverts.Where(a => a.id != notThis && a.id != norThis).ToArray();
		if(left.Length == 0){
			return string.Empty;
		}
		return left[random.Next(left.Length)].id;
	}
	
	public static IASAdvert advertFromID(string inID){
		return adverts.First(a => a.id == inID);
	}
}
