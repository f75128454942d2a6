/*
 * Keeps audio and tutorial settings in PlayerPrefs. Start loads them with each flag defaulting to
 * on and each volume to 1. Every Update clamps both volumes to 0..1 and writes all five values
 * back. Flags are stored as 1 or 0, and any stored value other than 1 loads as false.
 */
using UnityEngine;

public class Option : MonoBehaviour 
{
	public bool bgm;
	public bool sfx;
	public bool tutorial;
	
	public float bgmVolume 	= 1;
	public float sfxVolume 	= 1;
	
	private void Start () 
	{
		Load();
	}
	
	private void Update () 
	{
		bgmVolume = Mathf.Clamp(bgmVolume, 0, 1);
		sfxVolume = Mathf.Clamp(sfxVolume, 0, 1);
		Save();
	}
	
	private void Load()
	{
		bgm = PlayerPrefs.GetInt("BGM", 1) == 1? true : false;
		sfx = PlayerPrefs.GetInt("SFX", 1) == 1? true : false;
		tutorial = PlayerPrefs.GetInt("Tutorial", 1) == 1? true : false;
		bgmVolume = PlayerPrefs.GetFloat("BGM_Volume", 1);
		sfxVolume = PlayerPrefs.GetFloat("SFX_Volume", 1);
	}
	
	private void Save()
	{
		PlayerPrefs.SetInt("BGM", bgm == true? 1 : 0);
		PlayerPrefs.SetInt("SFX", sfx == true? 1 : 0);
		PlayerPrefs.SetInt("Tutorial", tutorial == true? 1 : 0);
		PlayerPrefs.SetFloat("BGM_Volume", bgmVolume);
		PlayerPrefs.SetFloat("SFX_Volume", sfxVolume);
	}
}
