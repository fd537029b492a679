/// <summary>
/// Base of every config table row. A row is one line of its table file: Write starts the line,
/// Read needs no marker since the reader takes its tokens in order.
/// </summary>
public class MsgBase
{
    public virtual void Read(CReadStream mCReadStream)
    {
    }

    public virtual void Write(CWriteStream mCWriteStream)
    {
        mCWriteStream.NewRow();
    }

    public virtual byte[] GetDicBytes()
    {
        return new byte[0];
    }
}
