/*
 * Adds a string-specific disposal step to BcadPromptOptions, plus the != operator that negates the
 * == in effect for this type. Disposal runs that step first and then hands control to the base
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;
using COMMAND;
using System.Runtime.ExceptionServices;

namespace WELVINIA
{
public partial class BcadPromptStringOptions: BcadPromptOptions
{
    public static bool operator !=(BcadPromptStringOptions obj1, BcadPromptStringOptions obj2)
    {
        return !(obj1 == obj2);
    }

    private void DisposeStringOptions()
    {
    }

    #region IDisposable メンバ

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // The finally block runs even after the return, so base.Dispose(true) follows
            // DisposeStringOptions even if that call throws.
            try
            {
                this.DisposeStringOptions();
                return;
            }
            finally
            {
                base.Dispose(true);
            }
        }
        base.Dispose(false);
    }

    #endregion
}
}
