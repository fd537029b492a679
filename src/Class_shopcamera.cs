/*
 * Keeps a width and height pair per chapter, read from a count-prefixed binary table into the
 * static Data dictionary keyed by ChapterId. Load, Read, Write and GetDicBytes share one field
 * order, so GetDicBytes output loads back through Load.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_shopcamera : MsgBase
{
    /// <summary>
    /// 章节ID
    /// </summary>
    public int ChapterId;//章节ID

    /// <summary>
    /// 商店宽度
    /// </summary>
    public float Shopwidth;//商店宽度

    /// <summary>
    /// 商店高度
    /// </summary>
    public float Shopheight;//商店高度





    public static Dictionary<int, Class_shopcamera> Data;

    public static void Load(byte[] bytedata)
    {
        var cs = new CReadStream(bytedata);
        uint size = cs.ReadUInt();
        if (size > 0)
        {
            Data = new Dictionary<int, Class_shopcamera>((int)size);
            for (uint i = 0; i < size; i++)
            {
                var temp = new Class_shopcamera();
                temp.Read(cs);
                // A second record for the same ChapterId is logged and overwrites the first, so
                // each chapter keeps one width and height.
                if (Data.ContainsKey(temp.ChapterId))
                {
                    Debug.LogError("具有相同的Key值，请修改配置：ChapterId = " + temp.ChapterId + ", SheetName = Class_shopcamera");
                }
                Data[temp.ChapterId] = temp;
            }
        }
        else
        {
            Data = new Dictionary<int, Class_shopcamera>(0);
        }
        cs.Dispose();
        cs = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);
        ChapterId = mCReadStream.ReadInt();
        // Both dimensions are floats read right after the int key, so Write must use WriteFloat
        // for them in the same order.
        Shopwidth = mCReadStream.ReadFloat();
        Shopheight = mCReadStream.ReadFloat();
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);
        mCWriteStream.WriteInt(ChapterId);
        mCWriteStream.WriteFloat(Shopwidth);
        mCWriteStream.WriteFloat(Shopheight);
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
