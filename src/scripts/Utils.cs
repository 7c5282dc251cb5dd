/*
 * Shared UI constants and static helpers. They read the clock in milliseconds, store long values
 * in PlayerPrefs as text and show or hide ads through an Android object when one is given.
 */
using UnityEngine;
using System;
using UIHelper;

namespace UIHelper{
	public class Constants{
	
		public static float fontScale = 1.8f;
		
		public static int DAY_SECONDS = 24*60*60;
		
	}

	public class Methods{
	

		public static long getCurrMillis(){
		
		
			// DateTime ticks are 100 ns each, so dividing by ticks per millisecond gives local
			// milliseconds since year 1.
			return System.DateTime.Now.Ticks/System.TimeSpan.TicksPerMillisecond;
			
		}
		
		public static void saveLong(string s, long val){
			
			Debug.Log("saved long: "+val);
			
			PlayerPrefs.SetString(s, ""+val);
			
		}
		
		public static long getLong(string s){
		
		
			// A key with no saved text yields the current time instead of a parsed number.
			return PlayerPrefs.GetString(s) == "" ? getCurrMillis() : System.Convert.ToInt64(PlayerPrefs.GetString(s));
		}

		public static void hideAd(AndroidJavaObject jo){
			bool DEBUGMODE = false;
			if(jo != null && !DEBUGMODE){
				jo.Call("hideAd");
			}
		}

		public static void showAd(AndroidJavaObject jo){
			bool DEBUGMODE = false;
			if(jo != null && !DEBUGMODE){
				jo.Call("showAd");
			}
		}

	}
	


}
