/*
 * Maps a scene-object string to a sound string through a two-field table held in the static Data
 * dictionary, which Load fills from a count-prefixed stream of records and GetDicBytes turns back
 * into the same layout.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_scenesound : MsgBase
{
    public string SceneObject;

    public string ObjectSound;





    public static Dictionary<string, Class_scenesound> Data;

    public static void Load(byte[] bytedata)
    {
        var cs = new CReadStream(bytedata);
        uint size = cs.ReadUInt();
        if (size > 0)
        {
            Data = new Dictionary<string, Class_scenesound>((int)size);
            for (uint i = 0; i < size; i++)
            {
                var temp = new Class_scenesound();
                temp.Read(cs);
                // A repeated SceneObject is logged and then replaced, so each key ends up with the
                // last sound read for it.
                if (Data.ContainsKey(temp.SceneObject))
                {
                    Debug.LogError("具有相同的Key值，请修改配置：SceneObject = " + temp.SceneObject + ", SheetName = Class_scenesound");
                }
                Data[temp.SceneObject] = temp;
            }
        }
        else
        {
            Data = new Dictionary<string, Class_scenesound>(0);
        }
        cs.Dispose();
        cs = null;
    }

    /// <summary>
    /// After MsgBase's own part, each record is just two strings, key first, matching Write's
    /// order.
    /// </summary>
    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);
        SceneObject = mCReadStream.ReadString();
        ObjectSound = mCReadStream.ReadString();
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);
        mCWriteStream.WriteString(SceneObject);
        mCWriteStream.WriteString(ObjectSound);
    }

    public override byte[] GetDicBytes()
    {
        CWriteStream cs = new CWriteStream();
        int size = Data.Count;
        cs.WriteUInt((uint)size);
        var itor = Data.GetEnumerator();
        while (itor.MoveNext())
        {
            itor.Current.Value.Write(cs);
        }
        itor.Dispose();
        return cs.ToBytes();
    }
}
