using System.Globalization;
using System.Text;

/// <summary>
/// Writes a config table file in the form CReadStream reads: tokens separated by tabs, each row
/// (started by MsgBase.Write) on a line of its own.
/// </summary>
public class CWriteStream
{
    private StringBuilder mText = new StringBuilder();
    private bool mNewRow;

    public void NewRow()
    {
        mNewRow = true;
    }

    private void WriteToken(string token)
    {
        if (mText.Length > 0)
        {
            mText.Append(mNewRow ? '\n' : '\t');
        }
        mNewRow = false;
        mText.Append(token);
    }

    public void WriteUInt(uint value)
    {
        WriteToken(value.ToString(CultureInfo.InvariantCulture));
    }

    public void WriteInt(int value)
    {
        WriteToken(value.ToString(CultureInfo.InvariantCulture));
    }

    public void WriteFloat(float value)
    {
        WriteToken(value.ToString("R", CultureInfo.InvariantCulture));
    }

    public void WriteString(string value)
    {
        WriteToken((value ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"));
    }

    public byte[] ToBytes()
    {
        return new UTF8Encoding(false).GetBytes(mText.ToString() + "\n");
    }
}
