/*
 * Persists the player with BinaryFormatter under persistentDataPath, as one instance kept across
 * scene loads. Saves go to the versionSaveData file. Load tries that file first; if it is missing
 * or unreadable it falls back to the playerData file and converts it, or returns a new Player. An
 * optional coroutine calls Save every savingCycle seconds until stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class FileManager : MonoBehaviour
{
    public float savingCycle;
    static FileManager instance = null;
    Coroutine saver;
    string path_playerData = "/playerData.data";        //이전 버전
    string path_versionSaveData = "/versionSaveData.data"; //v3 버전
    public static FileManager GetInstance()
        => instance;
    void Awake()
    {
        // A second FileManager destroys itself, so GetInstance keeps returning the first one.
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        instance = this;
    }
    public void StartAutoSaver(bool flag)
    {
        if (flag)
        {
            // The handle is kept so StartAutoSaver(false) can stop this loop.
            saver = StartCoroutine(AutoSaver());
        }
        else
        {
            if (saver != null)
                StopCoroutine(saver);
        }
    }
    IEnumerator AutoSaver()
    {
        while(true)
        {
            // Waits before the first save, so starting the saver does not save at once.
            yield return new WaitForSeconds(savingCycle);
            Save();
        }
    }
    public void Save()
        => SaveIt(Player.GetInstance().ToSaveData(), path_versionSaveData);
    public Player Load()
    {
        object result = LoadIt(path_versionSaveData);
        if(result == null)
        {   //기존 파일 불러옴
            result = LoadIt(path_playerData);
            if (result != null)
                return new Player(VersionSaveData.Convert((PlayerSaveData)result));
            return new Player();
        }
        return new Player((SaveData)result);
    }
    public void SavePlayer(Player player)
        => SaveIt(player.ToSaveData(), path_versionSaveData);

    object LoadIt(string path)
    {
        Debug.Log("Load It " + path);
        BinaryFormatter bf = new BinaryFormatter();
        try
        {
            using FileStream file = File.Open(Application.persistentDataPath + path, FileMode.Open);

            object result = bf.Deserialize(file);
            file.Close();
            file.Dispose();
            Debug.Log("Load Success");

            return result;
        }
        catch (System.Exception e)
        {
            Debug.Log(e);
            Debug.Log("Load Fail");
            return null;
        }
    }
    void SaveIt(object toSave, string path)
    {
        BinaryFormatter bf = new BinaryFormatter();
        string filePath = Application.persistentDataPath + path;
        FileStream file;
        if (File.Exists(filePath))
            file = File.OpenWrite(filePath);
        else
            file = File.Create(filePath);
        bf.Serialize(file, toSave);
        file.Close();
        file.Dispose();
    }


}
