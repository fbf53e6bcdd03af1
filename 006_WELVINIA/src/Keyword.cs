/*
 * Holds a keyword and its description as two public strings, set by the constructor and open to
 * change afterwards. Its dispose pattern releases nothing, because Dispose(bool) is empty.
 */
using System;

namespace WELVINIA
{

public class Keyword: IDisposable
{
    public String m_key;
    public String m_description;

    public Keyword(String key, String description)
    {
        m_key = key;
        m_description = description;
    }

    #region IDisposable メンバ

    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion
}
}
