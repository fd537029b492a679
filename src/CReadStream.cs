/*
 * Decodes the bytes as UTF-8, drops a leading BOM and walks a cursor through tokens split on tab
 * or newline. A trailing \r is trimmed, so CRLF files read the same as LF files. Numbers parse
 * with the invariant culture, so "1.5" reads the same on every system locale.
 */
using System;
using System.Globalization;
using System.Text;

/// <summary>
/// Reads a config table file: UTF-8 text tokens separated by tabs or newlines. Each Read takes the
/// next token; strings have their tab, newline and backslash escaped (see CWriteStream).
/// </summary>
public class CReadStream : IDisposable
{
    private string mText;
    private int mPos;

    public CReadStream(byte[] bytedata)
    {
        mText = new UTF8Encoding(false).GetString(bytedata).TrimStart('\uFEFF');
    }

    private string ReadToken()
    {
        // After the last token mPos is one past the end. Example: in "1\t2\n" the third read
        // starts at 4, which equals Length, and returns an empty token. Only the read after that
        // throws.
        if (mPos > mText.Length)
        {
            throw new System.IO.EndOfStreamException("config table ended before its last field");
        }
        int end = mText.IndexOfAny(new[] { '\t', '\n' }, mPos);
        if (end < 0)
        {
            end = mText.Length;
        }
        string token = mText.Substring(mPos, end - mPos).TrimEnd('\r');
        mPos = end + 1;
        return token;
    }

    public uint ReadUInt()
    {
        return uint.Parse(ReadToken(), CultureInfo.InvariantCulture);
    }

    public int ReadInt()
    {
        return int.Parse(ReadToken(), CultureInfo.InvariantCulture);
    }

    public float ReadFloat()
    {
        return float.Parse(ReadToken(), CultureInfo.InvariantCulture);
    }

    public string ReadString()
    {
        string token = ReadToken();
        if (token.IndexOf('\\') < 0)
        {
            return token;
        }
        StringBuilder sb = new StringBuilder(token.Length);
        for (int i = 0; i < token.Length; i++)
        {
            char c = token[i];
            // A backslash followed by t or n becomes a tab or newline. Any other following
            // character, such as a second backslash, is kept as is. A lone trailing backslash is
            // kept.
            if (c == '\\' && i + 1 < token.Length)
            {
                c = token[++i];
                c = c == 't' ? '\t' : c == 'n' ? '\n' : c;
            }
            sb.Append(c);
        }
        return sb.ToString();
    }

    public void Dispose()
    {
        mText = null;
    }
}
