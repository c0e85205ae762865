using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Loads the saved game data from an XML file in persistentDataPath, or starts a new one;
/// SaveData writes it back.
/// </summary>
public class DataManager {

	public GameData gameData;
	private string path;
	private XmlSerializer serializer = new XmlSerializer(typeof(GameData));

	public DataManager () {
		path = Path.Combine(Application.persistentDataPath, "gamedata.xml");
		if(File.Exists(path)){
			using(FileStream stream = File.OpenRead(path)){
				gameData = (GameData)serializer.Deserialize(stream);
			}
		}
		else{
			gameData = new GameData();
		}
	}

	public void SaveData () {
		Directory.CreateDirectory(Application.persistentDataPath);
		using(FileStream stream = File.Create(path)){
			serializer.Serialize(stream, gameData);
		}
	}
}
