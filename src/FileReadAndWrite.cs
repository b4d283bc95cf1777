/*
 * Wraps file access: writing and deleting use System.IO on folder + "//" + name, while both read
 * methods use Resources.Load, which joins folder and name with no separator, so the name needs its
 * own leading slash, as in "/recordRoleData".
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class FileReadAndWrite : MonoBehaviour {


    public static void WriteFileByLine(string file_path, string file_name, string str_info)
    {
        StreamWriter sw;

        // Creates the file on the first write and appends afterwards, so each call adds one line
        // to the end.
        if (!File.Exists(file_path + "//" + file_name))
        {
            sw = File.CreateText(file_path + "//" + file_name);
        }
        else
        {
            sw = File.AppendText(file_path + "//" + file_name);
        }

        sw.WriteLine(str_info);
        sw.Close();
        sw.Dispose();
    }


    public static Dictionary<float,int> ReadFileList(string file_path, string file_name)
    {
        TextAsset bindata = Resources.Load<TextAsset>(file_path + file_name);
        if(bindata == null)
        {
            return null;
        }
        // Each line is "key_value", e.g. "1.5_3" becomes key 1.5 mapped to 3; lines without an
        // underscore are skipped, and a repeated key makes Add throw.
        string[] arr = bindata.text.Split("\n"[0]);
        Dictionary<float, int> dictArr = new Dictionary<float, int>();
       
        for (int i = 0; i < arr.Length; i++)
        {
            string[] s = arr[i].Split('_');
            if (s.Length > 1)
                dictArr.Add(float.Parse(s[0]), int.Parse(s[1]));
        }

        return dictArr;
    }

    public static string ReadFile(string file_path, string file_name)
    {
        TextAsset bindata = Resources.Load<TextAsset>(file_path + file_name);

        return bindata.text;
    }

    public static void DeleteFile(string file_path, string file_name)
    {
        FileInfo t = new FileInfo(file_path + "//" + file_name);
        if (t.Exists)
        {
            t.Delete();
            t = null;
        }
    }



    public static int GetDirectoryNum(string file_path)
    {
        // Counts only the immediate subfolders, not nested ones.
        string[] dirs = Directory.GetDirectories(file_path);

        return dirs.Length;
    }
}
