/// <summary>
/// A key and value pair held in a table cell, such as an item id and its count.
/// </summary>
public class Struct_Burst2Int
{
    public int Key;
    public int Value;

    public void Read(CReadStream mCReadStream)
    {
        this.Key = mCReadStream.ReadInt();
        this.Value = mCReadStream.ReadInt();
    }

    public void Write(CWriteStream mCWriteStream)
    {
        mCWriteStream.WriteInt(this.Key);
        mCWriteStream.WriteInt(this.Value);
    }
}
