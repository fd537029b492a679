/*
 * Holds one kind of record from a binary table keyed by integer ID, and loads, stores and writes
 * back the whole table through the static Data dictionary. Load reads a uint count and then that
 * many records, each built by Read, which first lets MsgBase consume its own part and then reads
 * the thirteen fields in a fixed order. Write emits the same fields in the same order. GetDicBytes
 * writes the count followed by every record, giving bytes in the layout Load accepts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_rechargeoutlet : MsgBase
{
    public int ID;//ID
    public string ItemGift;//物品

    /// <summary>
    /// 礼包原价
    /// </summary>
    public string GiftPrice;//礼包原价
    public string GiftDiscount;//礼包折扣
    public string PriceDifference;//折扣差价
    public int Buytimes;//购买次数
    public string Desc;//描述
    public string Notice;//备注
    public string GiftPicture;//礼包图
    public int DiscountPicture;//折扣背景
    public string ProductId;//产品ID
    public int NextId;//下一档礼包ID
    public int NextTime;//下一档礼包购买时长





    /// <summary>
    /// Replaced wholesale by every Load call and null until the first one, so GetDicBytes needs
    /// Load to have run before it.
    /// </summary>
    public static Dictionary<int, Class_rechargeoutlet> Data;

    public static void Load(byte[] bytedata)
    {
        var cs = new CReadStream(bytedata);
        uint size = cs.ReadUInt();
        if (size > 0)
        {
            // The count also sets the initial capacity; a count above int.MaxValue becomes
            // negative in the cast, and the Dictionary constructor throws.
            Data = new Dictionary<int, Class_rechargeoutlet>((int)size);
            for (uint i = 0; i < size; i++)
            {
                var temp = new Class_rechargeoutlet();
                temp.Read(cs);
                // A repeated ID is only logged, and the indexer assignment below still overwrites,
                // so the last record with that key wins and the table holds fewer entries than the
                // count read.
                if (Data.ContainsKey(temp.ID))
                {
                    Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp.ID + ", SheetName = Class_rechargeoutlet");
                }
                Data[temp.ID] = temp;
            }
        }
        else
        {
            Data = new Dictionary<int, Class_rechargeoutlet>(0);
        }
        cs.Dispose();
        cs = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);
        ID = mCReadStream.ReadInt();
        ItemGift = mCReadStream.ReadString();
        GiftPrice = mCReadStream.ReadString();
        GiftDiscount = mCReadStream.ReadString();
        PriceDifference = mCReadStream.ReadString();
        Buytimes = mCReadStream.ReadInt();
        Desc = mCReadStream.ReadString();
        Notice = mCReadStream.ReadString();
        GiftPicture = mCReadStream.ReadString();
        DiscountPicture = mCReadStream.ReadInt();
        ProductId = mCReadStream.ReadString();
        NextId = mCReadStream.ReadInt();
        NextTime = mCReadStream.ReadInt();
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);
        mCWriteStream.WriteInt(ID);
        mCWriteStream.WriteString(ItemGift);
        mCWriteStream.WriteString(GiftPrice);
        mCWriteStream.WriteString(GiftDiscount);
        mCWriteStream.WriteString(PriceDifference);
        mCWriteStream.WriteInt(Buytimes);
        mCWriteStream.WriteString(Desc);
        mCWriteStream.WriteString(Notice);
        mCWriteStream.WriteString(GiftPicture);
        mCWriteStream.WriteInt(DiscountPicture);
        mCWriteStream.WriteString(ProductId);
        mCWriteStream.WriteInt(NextId);
        mCWriteStream.WriteInt(NextTime);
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
