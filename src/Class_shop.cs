/*
 * Holds a table of seven-field records keyed by the string ShopID in the static Data dictionary.
 * Load reads the uint count and one record per iteration via Read; Write mirrors Read's order, and
 * GetDicBytes produces the count plus the records in the format Load consumes.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_shop : MsgBase
{
    public string ShopID;
    public int ShopAmount;
    public string ShopPcice;
    public string ShopIcon;
    public string ShopMonth;
    public string ShopPrID;
    public string Notice;






    /// <summary>
    /// Null until Load runs; each Load builds a new dictionary rather than merging into the old
    /// one.
    /// </summary>
    public static Dictionary<string, Class_shop> Data;

    public static void Load(byte[] bytedata)
    {
        var cs = new CReadStream(bytedata);
        uint size = cs.ReadUInt();
        if (size > 0)
        {
            Data = new Dictionary<string, Class_shop>((int)size);
            for (uint i = 0; i < size; i++)
            {
                var temp = new Class_shop();
                temp.Read(cs);
                // Duplicate ShopID rows are logged but not rejected; the indexer below keeps the
                // last one.
                if (Data.ContainsKey(temp.ShopID))
                {
                    Debug.LogError("具有相同的Key值，请修改配置：ShopID = " + temp.ShopID + ", SheetName = Class_shop");
                }
                Data[temp.ShopID] = temp;
            }
        }
        else
        {
            Data = new Dictionary<string, Class_shop>(0);
        }
        cs.Dispose();
        cs = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);
        // Only ShopAmount is an int; the other six fields, including ShopPcice and ShopMonth, are
        // read as strings and keep whatever text the data holds.
        ShopID = mCReadStream.ReadString();
        ShopAmount = mCReadStream.ReadInt();
        ShopPcice = mCReadStream.ReadString();
        ShopIcon = mCReadStream.ReadString();
        ShopMonth = mCReadStream.ReadString();
        ShopPrID = mCReadStream.ReadString();
        Notice = mCReadStream.ReadString();
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);
        mCWriteStream.WriteString(ShopID);
        mCWriteStream.WriteInt(ShopAmount);
        mCWriteStream.WriteString(ShopPcice);
        mCWriteStream.WriteString(ShopIcon);
        mCWriteStream.WriteString(ShopMonth);
        mCWriteStream.WriteString(ShopPrID);
        mCWriteStream.WriteString(Notice);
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
