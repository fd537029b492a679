using System.Linq;

/// <summary>
/// Base of every config table row. A row is one line of its table file: Write starts the line,
/// Read needs no marker since the reader takes its tokens in order.
/// </summary>
public class MsgBase
{
    public virtual void Read(CReadStream mCReadStream)
    {
    }

    /// <summary>
    /// Fills the row from its text cells, one a field in Read order (an array field its count,
    /// then its items), as a line of the table file holds them.
    /// </summary>
    public void Read(string[] cells)
    {
        CWriteStream line = new CWriteStream();
        foreach (string cell in cells)
        {
            line.WriteString(cell);
        }
        Read(new CReadStream(line.ToBytes()));
    }

    /// <summary>
    /// The same with the cells in groups (a group a column, say), read one after the other.
    /// </summary>
    public void Read(string[][] cells)
    {
        Read(cells.Where(group => group != null).SelectMany(group => group).ToArray());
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
