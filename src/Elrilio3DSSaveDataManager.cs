using System.IO;
using System.Text.Json;

/// <summary>
/// Writes and reads save slots as files, one a slot, in the archive folder given by location.
/// </summary>
public class Elrilio3DSSaveDataManager
{
	public string saveDataArchive = "SaveData";
	public string extSaveDataArchive = "ExtSaveData";

	static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

	public void SaveGameData(string location, int slot, SavableDataGB data)
	{
		Directory.CreateDirectory(location);
		File.WriteAllText(GetSlotPath(location, slot), JsonSerializer.Serialize(data, options));
	}

	public bool GetSaveFilesExist(string location, int slot)
	{
		return File.Exists(GetSlotPath(location, slot));
	}

	public SavableDataGB GetSavableGameData(string location, int slot)
	{
		return JsonSerializer.Deserialize<SavableDataGB>(File.ReadAllText(GetSlotPath(location, slot)), options);
	}

	string GetSlotPath(string location, int slot)
	{
		return Path.Combine(location, "slot" + slot + ".sav");
	}
}
