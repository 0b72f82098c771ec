/*
 * Keeps one GameManager alive across scene loads and stores level unlock flags and a sound setting
 * in two binary files under the persistent data path. Awake creates both files with defaults if
 * they are missing, so later calls can open them directly. Each getter deserializes the whole file
 * on every call through a binder that limits which types are read back. Each setter serializes a
 * complete object back to its file.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
	public static int LevelToPlay=0;
	public static bool FromNext;
	private static GameManager instance;

	/// <summary>
	/// If no instance exists yet, creates a new GameObject named GameManager and adds this
	/// component to it.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameObject("GameManager").AddComponent<GameManager>();

			}
			return instance;
		}
	}
	void Awake ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		admob.Admob.Instance().showInterstitial();


		
		// A second copy, such as one placed in a later scene, is destroyed so the first instance
		// stays the only one.
		if (instance)
		{
			DestroyImmediate(gameObject);

		}
		else
		{

			instance = this;
			DontDestroyOnLoad(gameObject);
		}

		if (!File.Exists(Application.persistentDataPath + "/LevelManager.caltalia"))
		{

			FileStream _file = File.Create(Application.persistentDataPath + "/LevelManager.caltalia");
			BinaryFormatter _bf = new BinaryFormatter();
			LevelManager _level=new LevelManager();
			// Only the first slot starts unlocked, and that slot is what GetLevel(0) reads.
			_level.Level[0]=true;
			_bf.Serialize(_file,_level);
			_file.Close();
		}
		if (!File.Exists (Application.persistentDataPath + "/SoundSystem.caltalia")) {
		
			FileStream _file = File.Create(Application.persistentDataPath + "/SoundSystem.caltalia");
			BinaryFormatter _bf = new BinaryFormatter();
			SoundSystem _sound=new SoundSystem();
			_sound.Sound=true;
			_bf.Serialize(_file,_sound);
			_file.Close();

		}
	}
	public void UnlockLevel(int _levelNo,bool _level){


		BinaryFormatter _bf = new BinaryFormatter();
		_bf.Binder = new SaveDataBinder();
		// The data is read and the file closed before it is reopened for writing, because both
		// steps use the same path.
		FileStream _file = File.Open(Application.persistentDataPath + "/LevelManager.caltalia", FileMode.Open,FileAccess.Read);
		LevelManager _data=(LevelManager)_bf.Deserialize(_file);
		_file.Close();
		
		_file = File.Open(Application.persistentDataPath + "/LevelManager.caltalia", FileMode.Open,FileAccess.Write);
		// The level number is one-based: UnlockLevel(3, true) sets Level[2], which GetLevel(2)
		// then reads.
		_data.Level[_levelNo-1]=_level;
		_bf.Serialize(_file,_data);
		_file.Close();


	}
	public bool  GetLevel(int _whichLevel){

		BinaryFormatter _bf = new BinaryFormatter();
		_bf.Binder = new SaveDataBinder();
		FileStream _file = File.OpenRead(Application.persistentDataPath + "/LevelManager.caltalia");
		LevelManager _data=(LevelManager)_bf.Deserialize(_file);
		_file.Close();
		return _data.Level[_whichLevel];

	}

	public void SoundOnOrOff(bool _OnOrOff){
		BinaryFormatter _bf = new BinaryFormatter();
		FileStream _file = File.Open(Application.persistentDataPath + "/SoundSystem.caltalia", FileMode.Open,FileAccess.Write);
		// Writes a new object without reading the old one first, because the sound flag is the
		// only value this code sets on it.
		SoundSystem _data=new SoundSystem();
		_data.Sound=_OnOrOff;
		_bf.Serialize(_file,_data);
		_file.Close();


	}
	public bool GetSound(){

		BinaryFormatter _bf = new BinaryFormatter();
		_bf.Binder = new SaveDataBinder();
		FileStream _file = File.OpenRead(Application.persistentDataPath + "/SoundSystem.caltalia");
		SoundSystem _data=(SoundSystem)_bf.Deserialize(_file);
		_file.Close();
		return _data.Sound;

	}

	// Only lets the save data types and plain value data be read back from the save files.
	private sealed class SaveDataBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			// Resolves the type by its name, so a type that cannot be found is rejected before the
			// allow check.
			Type type = Type.GetType(typeName + ", " + assemblyName);
			if (type == null)
			{
				throw new SerializationException("Unknown type in save data: " + typeName);
			}
			if (type == typeof(LevelManager) || type == typeof(SoundSystem) || IsPlainData(type))
			{
				return type;
			}
			throw new SerializationException("Type not allowed in save data: " + typeName);
		}

		/// <summary>
		/// Recurses through array element types and List element types, so int[],
		/// List&lt;string&gt; and List&lt;int[]&gt; are accepted, while a Dictionary is rejected.
		/// </summary>
		private static bool IsPlainData(Type type)
		{
			if (type.IsPrimitive || type == typeof(string))
			{
				return true;
			}
			if (type.IsArray)
			{
				return IsPlainData(type.GetElementType());
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				return IsPlainData(type.GetGenericArguments()[0]);
			}
			return false;
		}
	}

}
