/*
 * Holds global settings and progress: an int cache in front of PlayerPrefs, volume and mute
 * options, and a 50-entry stage status array. GetInt reads PlayerPrefs once per key and serves the
 * cache after that. SetInt changes only the cache until SaveInt or SaveIntAll writes it back. bgm
 * and sfx read as 0 while mute is 1, but SaveOption stores the unmuted values. Stage i is stored
 * under "Stage_" + (i+1) as its StatusStage number.
 */
using UnityEngine;
using System.Collections.Generic;

public enum StatusStage
{
	Lock = 0,
	Play = 1,
	Clear = 2,
}

public static class GameData
{
	public static int hiscore = 0;
	public static Dictionary<string, int> intData = new Dictionary<string, int>();
	public static Dictionary<string, float> floatData = new Dictionary<string, float>();
	public static Dictionary<string, string> stringData = new Dictionary<string, string>();
	
	public static StatusStage[] stages = new StatusStage[50];
	
	private static float _bgm;
	public static float bgm {
		get {
			if (mute == 1) {
				return 0;
			}
			return _bgm;
		}
		set { _bgm = value; }
	}
	
	private static float _sfx;
	public static float sfx {
		get {
			if (mute == 1) {
				return 0;
			}
			return _sfx;
		}
		set { _sfx = value; }
	}
	public static int mute;
	
	public static List<string> apNames;
	
	public static bool CheckClear;// stage 1 - 50
	
	public static int GetInt(string key, int defaultValue)
	{
		if (intData.ContainsKey(key)) {
			// Once cached, later PlayerPrefs writes under this key are not seen here unless
			// LoadInt re-reads them.
			return intData [key];
		}
		int temp = PlayerPrefs.GetInt(key, defaultValue);
		intData.Add(key, temp);
		
		return temp;
	}
	
	public static void SetInt(string key,int val)
	{
		if (intData.ContainsKey(key)) {
			intData[key] = val;
		}else{
			intData.Add(key,val);
		}
	}
	
	/// <summary>
	/// Unlike GetInt, this always reads PlayerPrefs and overwrites any cached value.
	/// </summary>
	public static int LoadInt(string key, int defaultValue)
	{
		int temp = PlayerPrefs.GetInt(key, defaultValue);
		SetInt (key, temp);
		
		return temp;
	}
	
	public static void SaveInt(string key)
	{
		if (intData.ContainsKey(key)) {
			PlayerPrefs.SetInt(key, intData[key]);
		}else{
			Debug.LogError("Cannot Save: "+key+ " key is not exist");
		}
	}
	
	public static void SaveInt(string key, int val)
	{
		SetInt(key, val);
		PlayerPrefs.SetInt(key, val);
	}
	
	public static void SaveIntAll()
	{
		foreach (string key in intData.Keys) {
			SaveInt(key);
		}
	}
	
	public static void LoadOption()
	{
		bgm = PlayerPrefs.GetFloat("BGM_VALUE", 0.5f);
		sfx = PlayerPrefs.GetFloat("SFX_VALUE", 0.5f);
		mute = PlayerPrefs.GetInt("MUTE_VALUE", 0);
	}
	
	public static void SaveOption()
	{
		PlayerPrefs.SetFloat("BGM_VALUE", _bgm);
		PlayerPrefs.SetFloat("SFX_VALUE", _sfx);
		PlayerPrefs.SetInt("MUTE_VALUE", mute);
	}
	
	public static void ResetStages()
	{
		for (int i = 0; i < stages.Length; i++) {
			stages[i] = StatusStage.Lock;
		}
		
		// First Stage
		stages[0] = StatusStage.Play;
		
		for (int i = 0; i < stages.Length; i++) {
			PlayerPrefs.SetInt("Stage_"+(i+1), (int)stages[i]);
		}
	}
	
	public static void LoadStages()
	{
		CheckClear = true;
			
		for (int i = 0; i < stages.Length; i++) {
			stages[i] = (StatusStage)PlayerPrefs.GetInt("Stage_"+(i+1), (int)StatusStage.Lock);
			// CheckClear ends true only if all 50 stored statuses are Clear.
			if (stages[i] != StatusStage.Clear) {
				CheckClear = false;
			}
		}
	}
}
