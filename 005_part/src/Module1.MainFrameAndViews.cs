/*
 * Static helpers that link native objects to managed code, in five groups. Buffer routines malloc
 * or free a block in a holder's first field, and they report a failed allocation as an HRESULT.
 * Factory methods allocate a fixed byte count and construct a document, frame or view in place,
 * freeing only the raw block if construction throws. Array allocators each check a count against
 * ulong.MaxValue divided by the element size, then send blocks of 4096 bytes or more to
 * AllocateLargeBlock and smaller ones to @new. Matching max-size getters return those same bounds,
 * and the remaining methods forward document, frame, view and grid events to native routines.
 */
using System.Runtime.InteropServices;
using ACAD_MV;

internal partial class Module1
{
    internal static unsafe void ReleaseCharBuffer(ATL.aph* self)
    {
        free(*(void**)self);
    }

    /// <summary>
    /// nBytes is a byte count handed straight to malloc, not a character count, so room for 10
    /// chars means passing 20, since a C# char is two bytes. The pointer is stored only after the
    /// null check, so on failure self keeps its previous value.
    /// </summary>
    internal static unsafe void AllocateCharBuffer(ATL.aph* self, ulong nBytes)
    {
        var memory = (char*)malloc(nBytes);
        
        if (memory == null)
        {
            // A null from malloc becomes an HRESULT failure through ThrowOnFailureHResult instead
            // of being returned to the caller.
            ThrowOnFailureHResult(unchecked((int)0x8007000Eu));
        }
        
        *(char**)self = memory;
    }

    /// <summary>
    /// Frees with free the block whose pointer sits in self's first field, which is where
    /// AllocateByteBuffer stores a malloc result; the field still holds the old pointer afterwards.
    /// </summary>
    internal static unsafe void ReleaseByteBuffer(ATL.api* self)
    {
        free(*(void**)self);
    }

    /// <summary>
    /// This works like AllocateCharBuffer, but here nBytes is both the byte count and the element
    /// count because each element is one byte.
    /// </summary>
    internal static unsafe void AllocateByteBuffer(ATL.api* self, ulong nBytes)
    {
        var memory = (byte*)malloc(nBytes);
        
        if (memory == null)
        {
            // This raises the same out-of-memory failure as the char buffer; self is left untouched
            // on failure.
            ThrowOnFailureHResult(unchecked((int)0x8007000Eu));
        }
        
        *(byte**)self = memory;
    }
    /// <summary>
    /// Multiplies two unsigned 64-bit values and reports a failure HRESULT instead of letting the
    /// product wrap around.
    /// </summary>
    internal static ulong MultiplyChecked(ulong tLeft, ulong tRight)
    {
        ulong product = 0;
        
        // Checking for zero first means the division in the next test never divides by zero; when
        // tLeft is 0 the result is 0 whatever tRight is.
        if (tLeft == 0)
        {
            product = 0;
        }
        else if (ulong.MaxValue / tLeft >= tRight)
        {
            product = tLeft * tRight;
        }
        else
        {
            // On overflow the failure goes through ThrowOnFailureHResult; product keeps its
            // initial 0 if control ever continues past this call.
            ThrowOnFailureHResult(unchecked((int)0x80070216u));
        }
        
        return product;
    }

    /// <summary>
    /// Converts one hexadecimal digit character to its value from 0 to 15 by switching on the
    /// character's distance from '0'.
    /// </summary>
    internal static byte HexDigitValue(char ch)
    {
        int offset = ch - '0';
        
        switch (offset)
        {
            // Offsets 0 to 9 are '0' through '9', whose value equals the offset itself.
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            return unchecked((byte)offset);
            // Offsets 17 to 22 are 'A' through 'F', since 'A' is 65 and '0' is 48; subtracting 'A'
            // - 10 (55) maps 'C' (67) to 12.
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
            return unchecked((byte)(ch - ('A' - 10)));
            // Offsets 49 to 54 are 'a' through 'f'; 'f' (102) minus 'a' - 10 (87) gives 15.
            case 49:
            case 50:
            case 51:
            case 52:
            case 53:
            case 54:
            return unchecked((byte)(ch - ('a' - 10)));
            // Any other character, such as 'G', a space or a character below '0' (negative
            // offset), returns 0, so the result alone cannot tell it from '0'.
            default:
            return 0;
        }
    }

    /// <summary>
    /// Maps a Win32 error code to HRESULT form in the same way as the standard HRESULT_FROM_WIN32
    /// macro.
    /// </summary>
    internal static int HResultFromWin32(uint nError)
    {
        uint code;
        
        // Zero and values whose top bit is set (negative when read as int) are returned unchanged.
        if (unchecked((int)nError) <= 0)
        {
            code = nError;
        }
        else
        {
            // Positive codes keep only their low 16 bits and gain the prefix 0x80070000
            // (2147942400). For example, 5 becomes 0x80070005, and 0x12345 becomes 0x80072345
            // because the upper bits are masked off.
            code = ((nError & 65535u) | 2147942400u);
        }
        
        return unchecked((int)code);
    }

    /// <summary>
    /// Casts the module to CAtlModule and passes the resource string, register flag and map entries
    /// to ojv, returning its status unchanged.
    /// </summary>
    internal static unsafe int RegisterComModule(global::ATL.CComModule* self, char* lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
    {
        return ojv((ATL.CAtlModule*)self, lpszRes, bRegister, pMapEntries);
    }

    /// <summary>
    /// Raises a structured exception through Win32 RaiseException with no arguments, passing an
    /// argument count of zero and a null array.
    /// </summary>
    internal static unsafe void RaiseNativeException(uint dwExceptionCode, uint dwExceptionFlags)
    {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0U, null);
    }

    internal static unsafe CRuntimeClass* GetRuntimeClassForBase()
    {
        return rba();
    }

    internal static unsafe CObject* CreateAcadMVDoc()
    {
        // The 600 bytes are the native object size that oqf constructs in place. The flag is set
        // only after construction returns; if oqf throws, the finally block frees the raw block
        // without running a destructor on a half-built object. A null from @new yields a null
        // result rather than a throw.
        var memory = (AcadMVDoc*)@new(600UL);
        AcadMVDoc* result;
        
        var constructed = false;
        
        try
        {
            if (memory != null)
            {
                result = oqf(memory);
            }
            else
            {
                result = null;
            }
            
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, memory);
            }
        }
        
        // A null from @new still sets constructed, so no cleanup runs and the caller simply
        // receives null as a CObject*.
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* GetDocRuntimeClass()
    {
        return rcw();
    }

    /// <summary>
    /// self is not used; the map comes from oni, so every document instance gets the same result.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetDocMessageMap(AcadMVDoc* self)
    {
        return oni();
    }

    /// <summary>
    /// self is ignored, and the three ReleaseDocObjects variants all pass objs to kcf, so they
    /// differ only in name.
    /// </summary>
    internal static unsafe void ReleaseDocObjectsA(AcadMVDoc* self, global::NativeLayouts.eg* objs)
    {
        kcf(objs);
    }

    internal static unsafe void ReleaseDocObjectsB(AcadMVDoc* self, global::NativeLayouts.eg* objs)
    {
        kcf(objs);
    }

    internal static unsafe void ReleaseDocObjectsC(AcadMVDoc* self, global::NativeLayouts.eg* objs)
    {
        kcf(objs);
    }

    internal static unsafe void InvokeDocBaseAction(AcadMVDoc* self)
    {
        rcu((MFC.MFCDoc*)self);
    }

    /// <summary>
    /// Calls ock without the document; ResetMainFrameState calls the same routine.
    /// </summary>
    internal static unsafe void ResetDocState(AcadMVDoc* self)
    {
        ock();
    }

    /// <summary>
    /// RunDocCommandC, B and D call nrc, nrb and nrd without passing the document; the frame's
    /// RunDocCommandE and F reuse nrb and nrd.
    /// </summary>
    internal static unsafe void RunDocCommandC(AcadMVDoc* self)
    {
        nrc();
    }

    internal static unsafe void RunDocCommandB(AcadMVDoc* self)
    {
        nrb();
    }

    internal static unsafe void RunDocCommandD(AcadMVDoc* self)
    {
        nrd();
    }

    /// <summary>
    /// self is ignored; the result is the facade's current STEP document, not anything read from
    /// this AcadMVDoc.
    /// </summary>
    internal static unsafe global::WELVINIA.STEPDocument GetCurrentStepDocument(AcadMVDoc* self)
    {
        return ACADCLI_FACADE.AcadCliFacadeIfc.GetCurrentSTEPDocument();
    }

    /// <summary>
    /// Casting MaxCount to double makes this a floating-point division: pos 25 of 100 gives 0.25,
    /// where integer division would give 0. A MaxCount of 0 does not throw; it yields infinity, or
    /// NaN when pos is also 0, and that value goes to nqi.
    /// </summary>
    internal static unsafe void ReportProgressFraction(AcadMVDoc* self, int pos, int MaxCount)
    {
        nqi(pos / ((double)MaxCount));
    }

    /// <summary>
    /// nql takes no arguments, unlike nqi, which receives the fraction computed by
    /// ReportProgressFraction.
    /// </summary>
    internal static unsafe void FinishDocProgress(AcadMVDoc* self)
    {
        nql();
    }

    /// <summary>
    /// Each DestroyVector method passes its container to one native destroyer; DestroyVectorE uses
    /// oqw, the routine ReleaseAqwBuffer calls on a stored pointer.
    /// </summary>
    internal static unsafe void DestroyVectorA(global::NativeLayouts.FixedBlock15* self)
    {
        oqq(self);
    }

    internal static unsafe void DestroyVectorB(global::NativeLayouts.aqa* self)
    {
        oqr(self);
    }

    internal static unsafe void DestroyVectorC(global::NativeLayouts.aqg* self)
    {
        oqs(self);
    }

    internal static unsafe void DestroyVectorD(global::NativeLayouts.Record16Part05* self)
    {
        oqu(self);
    }

    internal static unsafe void DestroyVectorE(global::NativeLayouts.apz* self)
    {
        oqw(self);
    }

    /// <summary>
    /// Writes 0.0 into the first four bytes only and returns the same pointer, so the call can be
    /// used inside an expression; the rest of the block is not touched.
    /// </summary>
    internal static unsafe global::NativeLayouts.NativeBlock93* InitFloatZero(global::NativeLayouts.NativeBlock93* self)
    {
        *(float*)self = 0.0F;
        
        return self;
    }

    /// <summary>
    /// Allocates raw storage for _Count eight-byte elements without constructing them. The limit
    /// 2305843009213693951 is 2^61 - 1, ulong.MaxValue / 8, so the multiplication below cannot
    /// wrap.
    /// </summary>
    internal static unsafe global::NativeLayouts.apw* AllocateEightByteArray(global::NativeLayouts.aqq* self, ulong _Count)
    {
        // Counts above the limit go to ThrowAllocationTooLarge before any memory is requested.
        if (_Count > 2305843009213693951UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 8UL;
        
        void* memory;
        
        // A zero count allocates nothing and returns null, so callers get a null array for an
        // empty range.
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::NativeLayouts.apw*)memory;
    }

    /// <summary>
    /// The same pattern for 72-byte elements. 256204778801521550 is ulong.MaxValue / 72 rounded
    /// down, and times 72 it gives 18446744073709551600, which still fits.
    /// </summary>
    internal static unsafe global::NativeLayouts.aqp* AllocateSeventyTwoByteArray(global::NativeLayouts.aqr* self, ulong _Count)
    {
        if (_Count > 256204778801521550UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 72UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::NativeLayouts.aqp*)memory;
    }

    /// <summary>
    /// The body is empty, so neither the pointers in the range nor _Al are touched.
    /// </summary>
    internal static unsafe void DestroyViewRange(global::LibComServer.IBcadView** _First, global::LibComServer.IBcadView** _Last, global::NativeLayouts.aqk* _Al)
    {
    }

    internal static unsafe void ResetAqvState(global::NativeLayouts.NativeBlock95* self)
    {
    }

    /// <summary>
    /// Reads the pointer in self's first field and passes it to oqw only when it is non-null, so an
    /// empty holder does nothing; the field is not cleared afterwards.
    /// </summary>
    internal static unsafe void ReleaseAqwBuffer(global::NativeLayouts.Native8Record015* self)
    {
        var stored = *(global::NativeLayouts.apz**)self;
        
        if (stored != null)
        {
            oqw(stored);
        }
    }

    internal static unsafe void ReleaseAqzBuffer(global::NativeLayouts.aqz* self)
    {
        var stored = *(global::NativeLayouts.aqa**)self;
        
        if (stored != null)
        {
            oqr(stored);
        }
    }

    /// <summary>
    /// 576460752303423487 is 2^59 - 1, ulong.MaxValue / 32, the same bound that
    /// AllocatePolygon3dArray and AllocateThirtyTwoByteArray check.
    /// </summary>
    internal static unsafe ulong GetMaxSizeA(global::NativeLayouts.aqa* self)
    {
        return 576460752303423487UL;
    }

    /// <summary>
    /// 256204778801521550 is ulong.MaxValue / 72 rounded down, the bound used by the 72-byte
    /// allocators.
    /// </summary>
    internal static unsafe ulong GetMaxSizeD(global::NativeLayouts.Record16Part05* self)
    {
        return 256204778801521550UL;
    }

    /// <summary>
    /// 192153584101141162 is ulong.MaxValue / 96 rounded down (× 96 = 18446744073709551552), the
    /// bound used by the 96-byte allocators.
    /// </summary>
    internal static unsafe ulong GetMaxSizeE(global::NativeLayouts.apz* self)
    {
        return 192153584101141162UL;
    }

    /// <summary>
    /// Releases the stored pointer through osi only if one is held; self itself is left unchanged.
    /// </summary>
    internal static unsafe void ClearGuardRelease2(global::NativeLayouts.aqe._Clear_guard* self)
    {
        var stored = *(void**)self;
        
        if (stored != null)
        {
            osi(stored);
        }
    }

    /// <summary>
    /// 2^61 - 1, ulong.MaxValue / 8, the bound used by the eight-byte allocators.
    /// </summary>
    internal static unsafe ulong GetMaxSizeC(global::NativeLayouts.aqg* self)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// This is the same eight-byte bound as GetMaxSizeC.
    /// </summary>
    internal static unsafe ulong GetMaxSizeB(global::NativeLayouts.FixedBlock15* self)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// Polygon3d elements take 32 bytes here; the cap is ulong.MaxValue / 32, and the large path
    /// starts at 128 elements (4096 bytes).
    /// </summary>
    internal static unsafe global::GE3D.Polygon3d* AllocatePolygon3dArray(global::NativeLayouts.aql* self, ulong _Count)
    {
        if (_Count > 576460752303423487UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 32UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::GE3D.Polygon3d*)memory;
    }

    /// <summary>
    /// For 96-byte elements the large path starts at 43 elements, since 42 × 96 = 4032 and 43 × 96
    /// = 4128.
    /// </summary>
    internal static unsafe global::NativeLayouts.Record96Part01* AllocateNinetySixByteArray(global::NativeLayouts.aqo* self, ulong _Count)
    {
        if (_Count > 192153584101141162UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 96UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::NativeLayouts.Record96Part01*)memory;
    }

    /// <summary>
    /// 768614336404564650 is ulong.MaxValue / 24 rounded down (× 24 = 18446744073709551600), the
    /// bound used by the 24-byte allocators.
    /// </summary>
    internal static unsafe ulong GetMaxSizeF(global::NativeLayouts.NativeBlock24_134* self)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Only pointer slots are allocated, eight bytes each; no IBcadView object is created or
    /// referenced.
    /// </summary>
    internal static unsafe global::LibComServer.IBcadView** AllocateViewPointerArray(global::NativeLayouts.aqk* self, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 8UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::LibComServer.IBcadView**)memory;
    }

    internal static unsafe global::COMMAND.Keyword* AllocateKeywordArray(global::NativeLayouts.are* self, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 24UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::COMMAND.Keyword*)memory;
    }

    /// <summary>
    /// The body is empty, so nothing is read from or written to the archive.
    /// </summary>
    internal static unsafe void SerializeDoc(AcadMVDoc* self, CArchive* archive)
    {
    }

    internal static unsafe ulong GetMaxSizeG(global::NativeLayouts.aqb* self)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// This uses the same 24-byte bound and size threshold as AllocateKeywordArray, typed for vk
    /// elements.
    /// </summary>
    internal static unsafe global::NativeLayouts.vk* AllocateTwentyFourByteArray(global::NativeLayouts.ark* self, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 24UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::NativeLayouts.vk*)memory;
    }

    /// <summary>
    /// Performs a null-checked release of the aqb pointer stored in self's first field;
    /// ReleaseAqbBuffer calls the same ovz directly on its argument without a check.
    /// </summary>
    internal static unsafe void ReleaseArlBuffer(global::NativeLayouts.Native8Record024* self)
    {
        var stored = *(global::NativeLayouts.aqb**)self;
        
        if (stored != null)
        {
            ovz(stored);
        }
    }

    internal static unsafe void ReleaseAqbBuffer(global::NativeLayouts.aqb* self)
    {
        ovz(self);
    }

    internal static unsafe CRuntimeClass* GetFrameRuntimeClass()
    {
        return rcx();
    }

    /// <summary>
    /// self is unused; the map comes from owe.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetAppMessageMap(AcadMVApp* self)
    {
        return owe();
    }

    internal static unsafe CObject* CreateMainFrame()
    {
        // The same construct-in-place pattern as the document, with 39288 bytes for the frame. The
        // raw memory is freed only when oyl throws before constructed is set.
        var memory = (AcadMVMainFrm*)@new(39288UL);
        AcadMVMainFrm* result;
        
        var constructed = false;
        
        try
        {
            if (memory != null)
            {
                result = oyl(memory);
            }
            else
            {
                result = null;
            }
            
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, memory);
            }
        }
        
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* GetMainFrameRuntimeClass()
    {
        return rfn();
    }

    internal static unsafe AFX_MSGMAP* GetMainFrameMessageMap(AcadMVMainFrm* self)
    {
        return own();
    }

    internal static unsafe void NoOpMainFrameA(AcadMVMainFrm* self)
    {
    }

    internal static unsafe void NoOpMainFrameB(AcadMVMainFrm* self)
    {
    }

    internal static unsafe void NoOpMainFrameC(AcadMVMainFrm* self)
    {
    }

    internal static unsafe void RunDocCommandE(AcadMVMainFrm* self)
    {
        nrb();
    }

    internal static unsafe void RunDocCommandF(AcadMVMainFrm* self)
    {
        nrd();
    }

    /// <summary>
    /// Among the methods here, only this one reaches nrg.
    /// </summary>
    internal static unsafe void RunDocCommandG(AcadMVMainFrm* self)
    {
        nrg();
    }

    /// <summary>
    /// Always returns true, so every property change is accepted; MarshalAs U1 passes the bool to
    /// native code as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllowPropertyChange(AcadMVMainFrm* self, CMFCPropertyGridProperty* pProp)
    {
        return true;
    }
    
    /// <summary>
    /// Returns false whatever the window, mouse point or property passed in.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllowPropertyEdit(AcadMVMainFrm* self, CWnd* pWnd, CPoint ptMousePos, CMFCPropertyGridProperty* prop)
    {
        return false;
    }

    /// <summary>
    /// Casts to the MDI main-frame base and returns rdl's result unchanged.
    /// </summary>
    internal static unsafe int PreTranslateFrameMessage(AcadMVMainFrm* self, tagMSG* pMsg)
    {
        return rdl((MFC.MFCMainFrameMDI*)self, pMsg);
    }

    /// <summary>
    /// Any nonzero result from rdh becomes exactly 1 and zero stays 0, so callers get a normalized
    /// flag rather than rdh's raw value.
    /// </summary>
    internal static unsafe int CreateMainFrameWindow(AcadMVMainFrm* self, tagCREATESTRUCTW* cs)
    {
        int result;
        
        if (rdh((CMDIFrameWndEx*)self, cs) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        
        return result;
    }

    /// <summary>
    /// HandleQuery and HandleCommand both have empty bodies and ignore their argument.
    /// </summary>
    internal static unsafe void HandleQuery(AcadMVMainFrm* self, COMMAND.Query* query)
    {
    }

    internal static unsafe void HandleCommand(AcadMVMainFrm* self, COMMAND.CommandA* command)
    {
    }

    internal static unsafe void ResetMainFrameState(AcadMVMainFrm* self)
    {
        ock();
    }

    /// <summary>
    /// self is not used; the helper pointer comes from nxk.
    /// </summary>
    internal static unsafe STPIF.STPHelper* GetStpHelper(AcadMVMainFrm* self)
    {
        return nxk();
    }

    /// <summary>
    /// Forwards to rdf on the CMDIFrameWndEx base.
    /// </summary>
    internal static unsafe void RecalcFrameLayout(AcadMVMainFrm* self)
    {
        rdf((CMDIFrameWndEx*)self);
    }

    /// <summary>
    /// Passes the whole container to ozw; ReleaseAryBuffer reaches the same routine through a
    /// stored pointer.
    /// </summary>
    internal static unsafe void DestroyAroRange(global::NativeLayouts.aro* self)
    {
        ozw(self);
    }

    internal static unsafe void DestroyArnRange(global::NativeLayouts.NativeBlock24_129* self)
    {
        ozx(self);
    }

    internal static unsafe void DestroyArrRange(global::NativeLayouts.Record16Part43* _First, global::NativeLayouts.Record16Part43* _Last, global::NativeLayouts.art* _Al)
    {
    }

    /// <summary>
    /// The stored pointer is typed only as void* and goes to njf when it is non-null.
    /// </summary>
    internal static unsafe void ReleaseArxBuffer(global::NativeLayouts.Native8Record009* self)
    {
        var stored = *(void**)self;
        
        if (stored != null)
        {
            njf(stored);
        }
    }

    internal static unsafe void ReleaseAryBuffer(global::NativeLayouts.Native8Record020* self)
    {
        var stored = *(global::NativeLayouts.aro**)self;
        
        if (stored != null)
        {
            ozw(stored);
        }
    }

    /// <summary>
    /// 1152921504606846975 is 2^60 - 1, ulong.MaxValue / 16, matching AllocateSixteenByteArray.
    /// </summary>
    internal static unsafe ulong GetMaxSizeAro(global::NativeLayouts.aro* self)
    {
        return 1152921504606846975UL;
    }

    /// <summary>
    /// For 16-byte elements the large path starts at exactly 256 elements, since 256 × 16 = 4096.
    /// </summary>
    internal static unsafe global::NativeLayouts.Record16Part43* AllocateSixteenByteArray(global::NativeLayouts.art* self, ulong _Count)
    {
        if (_Count > 1152921504606846975UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 16UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::NativeLayouts.Record16Part43*)memory;
    }

    internal static unsafe ulong GetMaxSizeArn(global::NativeLayouts.NativeBlock24_129* self)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Allocates uninitialized 24-byte context-menu slots, with the same bound and size threshold
    /// as the other 24-byte allocators.
    /// </summary>
    internal static unsafe ACAD_XML.XmlIFCExploreContextMenue* AllocateContextMenuArray(global::NativeLayouts.aru* self, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 24UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (ACAD_XML.XmlIFCExploreContextMenue*)memory;
    }

    internal static unsafe CObject* CreateView3D()
    {
        // This follows the construct-in-place pattern with 336 bytes. If pfl throws, constructed stays false
        // and only the raw block is released.
        var memory = (AcadMVView3D*)@new(336UL);
        AcadMVView3D* result;
        
        var constructed = false;
        
        try
        {
            if (memory != null)
            {
                result = pfl(memory);
            }
            else
            {
                result = null;
            }
            
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, memory);
            }
        }
        
        return (CObject*)result;
    }
    internal static unsafe CRuntimeClass* GetView3DRuntimeClass()
    {
        return rgt();
    }

    internal static unsafe AFX_MSGMAP* GetView3DMessageMap(AcadMVView3D* self)
    {
        return pcn();
    }

    /// <summary>
    /// Calls nrh without passing the view.
    /// </summary>
    internal static unsafe void RunView3DCommand(AcadMVView3D* self)
    {
        nrh();
    }

    /// <summary>
    /// Passes the activation flag and both view pointers unchanged to rgo on the MFCView base.
    /// </summary>
    internal static unsafe void OnActivateView3D(AcadMVView3D* self, int bActivate, CView* pActivateView, CView* pDeactiveView)
    {
        rgo((MFC.MFCView*)self, bActivate, pActivateView, pDeactiveView);
    }

    /// <summary>
    /// Hands this view to AFXPrintPreview as a CView*.
    /// </summary>
    internal static unsafe void ShowPrintPreview(AcadMVView3D* self)
    {
        AFXPrintPreview((CView*)self);
    }

    /// <summary>
    /// PrintGridPageCount uses the same call, so both views return rgh's result for their CView
    /// base.
    /// </summary>
    internal static unsafe int PrintPageCount(AcadMVView3D* self, CPrintInfo* pInfo)
    {
        return rgh((CView*)self, pInfo);
    }

    /// <summary>
    /// BeginPrintView3D and EndPrintView3D have empty bodies, so nothing is set up or torn down
    /// around printing here.
    /// </summary>
    internal static unsafe void BeginPrintView3D(AcadMVView3D* self, CDC* pDC, CPrintInfo* pInfo)
    {
    }

    internal static unsafe void EndPrintView3D(AcadMVView3D* self, CDC* pDC, CPrintInfo* pInfo)
    {
    }

    /// <summary>
    /// Button-down goes to rgg and button-up to rfw on the MVGLView base; HandleSectionClick also
    /// enters the button-up path.
    /// </summary>
    internal static unsafe void HandleLeftButtonDown(AcadMVView3D* self, uint nFlags, CPoint point)
    {
        rgg((MVGL.MVGLView*)self, nFlags, point);
    }

    internal static unsafe void HandleLeftButtonUp(AcadMVView3D* self, uint nFlags, CPoint point)
    {
        rfw((MVGL.MVGLView*)self, nFlags, point);
    }

    /// <summary>
    /// Passes key-down straight to rfv on the MFCView base.
    /// </summary>
    internal static unsafe void HandleKeyDown(AcadMVView3D* self, uint nChar, uint nRepCnt, uint nFlags)
    {
        rfv((MFC.MFCView*)self, nChar, nRepCnt, nFlags);
    }

    /// <summary>
    /// Character 13 (carriage return) is ignored; every other character calls qua on the window,
    /// without passing nChar, nRepCnt or nFlags.
    /// </summary>
    internal static unsafe void HandleKeyCharNonEnter(AcadMVView3D* self, uint nChar, uint nRepCnt, uint nFlags)
    {
        if (nChar != 13u)
        {
            qua((CWnd*)self);
        }
    }

    /// <summary>
    /// Returns rfu's result for the message, so that value decides the pre-translation outcome.
    /// </summary>
    internal static unsafe int PreTranslateView3D(AcadMVView3D* self, tagMSG* pMsg)
    {
        return rfu((MVGL.MVGLView*)self, pMsg);
    }

    /// <summary>
    /// DestroyAskRange, DestroyAsiRange and DestroyAdcRange pass their containers to pfu, pfv and
    /// pfw; ReleaseAsqBuffer and ReleaseAspBuffer reach pfu and pfw through stored pointers.
    /// </summary>
    internal static unsafe void DestroyAskRange(global::NativeLayouts.FixedBlock13* self)
    {
        pfu(self);
    }

    internal static unsafe void DestroyAsiRange(global::NativeLayouts.FixedBlock34* self)
    {
        pfv(self);
    }

    internal static unsafe void DestroyAdcRange(global::NativeLayouts.FixedBlock27* self)
    {
        pfw(self);
    }

    internal static unsafe void ReleaseAspBuffer(global::NativeLayouts.Native8Record013* self)
    {
        var stored = *(global::NativeLayouts.FixedBlock27**)self;
        
        if (stored != null)
        {
            pfw(stored);
        }
    }

    internal static unsafe void ReleaseAsqBuffer(global::NativeLayouts.Native8Record006* self)
    {
        var stored = *(global::NativeLayouts.FixedBlock13**)self;
        
        if (stored != null)
        {
            pfu(stored);
        }
    }

    internal static unsafe void DestroyAsrRange(global::NativeLayouts.FixedBlock40* self)
    {
        pgj(self);
    }

    /// <summary>
    /// ulong.MaxValue / 96 rounded down.
    /// </summary>
    internal static unsafe ulong GetMaxSizeAsk(global::NativeLayouts.FixedBlock13* self)
    {
        return 192153584101141162UL;
    }

    /// <summary>
    /// 4611686018427387903 is 2^62 - 1, ulong.MaxValue / 4, the bound AllocateFloatArray checks.
    /// </summary>
    internal static unsafe ulong GetMaxSizeAdc(global::NativeLayouts.FixedBlock27* self)
    {
        return 4611686018427387903UL;
    }

    /// <summary>
    /// Reads the iterator's first field and returns it as a Facet** without any null check.
    /// </summary>
    internal static unsafe global::GL3D.Facet** GetFacetPointer(global::NativeLayouts.Record8Part39* _It)
    {
        return *(GL3D.Facet***)_It;
    }

    /// <summary>
    /// Stores _Func as the first field and returns self so calls can be chained.
    /// </summary>
    internal static unsafe global::NativeLayouts.asg* SetAsgFunction(global::NativeLayouts.asg* self, n.__l2.ase* _Func)
    {
        *(void**)self = _Func;
        
        return self;
    }

    /// <summary>
    /// Mesh elements take 96 bytes here, with the same bound and 43-element large-path start as
    /// AllocateNinetySixByteArray.
    /// </summary>
    internal static unsafe global::LIBSOLIDIF.SolidA.Mesh* AllocateMeshArray(global::NativeLayouts.asm* self, ulong _Count)
    {
        if (_Count > 192153584101141162UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 96UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::LIBSOLIDIF.SolidA.Mesh*)memory;
    }

    /// <summary>
    /// ulong.MaxValue / 32.
    /// </summary>
    internal static unsafe ulong GetMaxSizeAsi(global::NativeLayouts.FixedBlock34* self)
    {
        return 576460752303423487UL;
    }

    /// <summary>
    /// For four-byte floats the cap is ulong.MaxValue / 4, and the large path starts at 1024 floats
    /// (4096 bytes); this method writes nothing into the block.
    /// </summary>
    internal static unsafe float* AllocateFloatArray(global::NativeLayouts.asn* self, ulong _Count)
    {
        if (_Count > 4611686018427387903UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 4UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (float*)memory;
    }

    internal static unsafe void DestroyAdaRange(global::NativeLayouts.Record8Part39* _First, global::NativeLayouts.Record8Part39* _Last)
    {
    }

    /// <summary>
    /// The FixedBlock40 stored in self's first field goes to pgj only when it is non-null.
    /// </summary>
    internal static unsafe void ReleaseAsyBuffer(global::NativeLayouts.Native8Record025* self)
    {
        var stored = *(global::NativeLayouts.FixedBlock40**)self;
        
        if (stored != null)
        {
            pgj(stored);
        }
    }

    /// <summary>
    /// For 32-byte records, 128 elements is the first count that reaches 4096 bytes.
    /// </summary>
    internal static unsafe global::NativeLayouts.Record32Part04* AllocateThirtyTwoByteArray(global::NativeLayouts.aso* self, ulong _Count)
    {
        if (_Count > 576460752303423487UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 32UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::NativeLayouts.Record32Part04*)memory;
    }

    /// <summary>
    /// ulong.MaxValue / 24 rounded down.
    /// </summary>
    internal static unsafe ulong GetMaxSizeAsr(global::NativeLayouts.FixedBlock40* self)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// This is a 24-byte allocator with the same bound and threshold as AllocateKeywordArray, typed
    /// for ji.
    /// </summary>
    internal static unsafe global::NativeLayouts.ji* AllocateTwentyFourByteArrayAss(global::NativeLayouts.ass* self, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 24UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::NativeLayouts.ji*)memory;
    }

    /// <summary>
    /// The order matters: outstanding callbacks are waited on before the work object is closed, so
    /// none of them run against a closed handle. Both calls read the TP_WORK pointer from self's
    /// first field, which is not cleared afterwards.
    /// </summary>
    internal static unsafe void CloseThreadPoolWork(global::NativeLayouts._Work_ptr* self)
    {
        __std_wait_for_threadpool_work_callbacks(*(TP_WORK**)self, 1);
        
        __std_close_threadpool_work(*(TP_WORK**)self);
    }

    /// <summary>
    /// Builds a 600-byte elevation view in place with pjs, using the same flag-and-finally cleanup
    /// as CreateView3D: the raw memory is freed only if pjs throws.
    /// </summary>
    internal static unsafe CObject* CreateViewElevation()
    {
        var memory = (AcadMVViewElevation*)@new(600UL);
        AcadMVViewElevation* result;
        
        var constructed = false;
        
        try
        {
            if (memory != null)
            {
                result = pjs(memory);
            }
            else
            {
                result = null;
            }
            
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, memory);
            }
        }
        
        return (CObject*)result;
    }
    /// <summary>
    /// Returns ppn(); GetPlanRuntimeClass returns the result of the same call.
    /// </summary>
    internal static unsafe CRuntimeClass* GetElevationRuntimeClass()
    {
        return ppn();
    }

    internal static unsafe AFX_MSGMAP* GetElevationMessageMap(AcadMVViewElevation* self)
    {
        return piy();
    }

    /// <summary>
    /// Casts to AcadMVViewSection and goes through RefreshSectionView, which casts again to
    /// AcadMVView3D and calls pdw; the plan view follows the same chain.
    /// </summary>
    internal static unsafe void RefreshElevationView(AcadMVViewElevation* self)
    {
        RefreshSectionView((AcadMVViewSection*)self);
    }

    internal static unsafe void DestroyAtjRange(global::NativeLayouts.FixedBlock41* self)
    {
        pjz(self);
    }

    internal static unsafe void DestroyAtkRange(global::NativeLayouts.FixedBlock35* self)
    {
        pka(self);
    }

    internal static unsafe void DestroyAtlRange(global::NativeLayouts.FixedBlock04* self)
    {
        pkb(self);
    }

    internal static unsafe void ReleaseAtpBuffer(global::NativeLayouts.Native8Record027* self)
    {
        var stored = *(global::NativeLayouts.FixedBlock41**)self;
        
        if (stored != null)
        {
            pjz(stored);
        }
    }

    /// <summary>
    /// ulong.MaxValue / 72 rounded down.
    /// </summary>
    internal static unsafe ulong GetMaxSizeAtl(global::NativeLayouts.FixedBlock04* self)
    {
        return 256204778801521550UL;
    }

    internal static unsafe ulong GetMaxSizeAtj(global::NativeLayouts.FixedBlock41* self)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// This is a 24-byte allocator with the same bound and size threshold as AllocateKeywordArray,
    /// typed for ft.
    /// </summary>
    internal static unsafe global::NativeLayouts.ft* AllocateTwentyFourByteArrayAto(global::NativeLayouts.ato* self, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 24UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::NativeLayouts.ft*)memory;
    }

    /// <summary>
    /// Line3d elements take 72 bytes here; the large path starts at 57 elements.
    /// </summary>
    internal static unsafe global::GE3D.Line3d* AllocateLine3dArray(global::NativeLayouts.atn* self, ulong _Count)
    {
        if (_Count > 256204778801521550UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 72UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::GE3D.Line3d*)memory;
    }

    internal static unsafe void DestroyAtyRange(global::NativeLayouts.FixedBlock39* self)
    {
        plw(self);
    }

    internal static unsafe void DestroyAtxRange(global::NativeLayouts.FixedBlock05* self)
    {
        pme(self);
    }

    internal static unsafe CRuntimeClass* GetGridRuntimeClass()
    {
        return rjb();
    }

    internal static unsafe AFX_MSGMAP* GetGridMessageMap(IFCGrid2* self)
    {
        return pmo();
    }

    /// <summary>
    /// The CGridCtrl base handles the click through rja first, and then pmq runs on the grid, so
    /// pmq sees the state left by the base handling.
    /// </summary>
    internal static unsafe void HandleGridClick(IFCGrid2* self, uint nFlags, CPoint point)
    {
        rja((CGridCtrl*)self, nFlags, point);
        
        pmq(self);
    }

    /// <summary>
    /// Builds a 296-byte grid view in place with pnb; the raw memory is released only if pnb
    /// throws.
    /// </summary>
    internal static unsafe CObject* CreateViewGrid2()
    {
        var memory = (AcadMVViewGrid2*)@new(296UL);
        AcadMVViewGrid2* result;
        
        var constructed = false;
        
        try
        {
            if (memory != null)
            {
                result = pnb(memory);
            }
            else
            {
                result = null;
            }
            
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, memory);
            }
        }
        
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* GetViewGrid2RuntimeClass()
    {
        return rix();
    }

    internal static unsafe AFX_MSGMAP* GetViewGrid2MessageMap(AcadMVViewGrid2* self)
    {
        return pmw();
    }

    internal static unsafe void HandleGridSelectA(AcadMVViewGrid2* self, GL3D.SELECT_ sel)
    {
    }

    /// <summary>
    /// Only insts is used and it goes to ixt; self and sel are ignored.
    /// </summary>
    internal static unsafe void HandleGridSelectB(AcadMVViewGrid2* self, global::NativeLayouts.ft* insts, GL3D.SELECT_ sel)
    {
        ixt(insts);
    }

    internal static unsafe void NoOpGridView(AcadMVViewGrid2* self)
    {
    }

    /// <summary>
    /// Returns riu's creation result for the CView base unchanged, unlike CreateMainFrameWindow,
    /// which normalizes the result to 0 or 1.
    /// </summary>
    internal static unsafe int CreateGridView(AcadMVViewGrid2* self, tagCREATESTRUCTW* cs)
    {
        return riu((CView*)self, cs);
    }

    internal static unsafe void DrawGridView(AcadMVViewGrid2* self, CDC* pDC)
    {
    }
    
    internal static unsafe int PrintGridPageCount(AcadMVViewGrid2* self, CPrintInfo* pInfo)
    {
        return rgh((CView*)self, pInfo);
    }

    /// <summary>
    /// Passes the control to rij on the CGridCtrl base.
    /// </summary>
    internal static unsafe void InitGridControl(IFCGrid2* self)
    {
        rij((CGridCtrl*)self);
    }

    /// <summary>
    /// Returns 1 whatever device context is passed in.
    /// </summary>
    internal static unsafe int GridPrintPageCount(AcadMVViewGrid2* self, CDC* pDC)
    {
        return 1;
    }

    /// <summary>
    /// The stored pointer goes to jfa only when it is non-null.
    /// </summary>
    internal static unsafe void ReleaseAuaBuffer(global::NativeLayouts.aua* self)
    {
        var stored = *(void**)self;
        
        if (stored != null)
        {
            jfa(stored);
        }
    }

    /// <summary>
    /// ulong.MaxValue / 24 rounded down.
    /// </summary>
    internal static unsafe ulong GetMaxSizeHu(global::NativeLayouts.FixedBlock38* self)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// This is a 24-byte allocator with the same bound and threshold as the others of that element
    /// size.
    /// </summary>
    internal static unsafe global::NativeLayouts.NativeBlock24_131* AllocateTwentyFourByteArrayHw(global::NativeLayouts.hw* self, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 24UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::NativeLayouts.NativeBlock24_131*)memory;
    }

    /// <summary>
    /// This is an eight-byte allocator, with a cap of 2^61 - 1 and a large-path start of 512
    /// elements.
    /// </summary>
    internal static unsafe global::ATL.ib* AllocateEightByteArrayHz(global::NativeLayouts.hz* self, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 8UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::ATL.ib*)memory;
    }

    internal static unsafe ulong GetMaxSizeHx(global::NativeLayouts.NativeBlock24_131* self)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// Builds a 528-byte plan view in place with ppf, the same size as the section view.
    /// </summary>
    internal static unsafe CObject* CreateViewPlan()
    {
        var memory = (AcadMVViewPlan*)@new(528UL);
        AcadMVViewPlan* result;
        
        var constructed = false;
        
        try
        {
            if (memory != null)
            {
                result = ppf(memory);
            }
            else
            {
                result = null;
            }
            
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, memory);
            }
        }
        
        return (CObject*)result;
    }
    /// <summary>
    /// Returns ppn(), the same call GetElevationRuntimeClass makes, rather than a plan-specific
    /// routine.
    /// </summary>
    internal static unsafe CRuntimeClass* GetPlanRuntimeClass()
    {
        return ppn();
    }

    internal static unsafe AFX_MSGMAP* GetPlanMessageMap(AcadMVViewPlan* self)
    {
        return ppb();
    }

    /// <summary>
    /// Delegates to RefreshSectionView, which ends in pdw on the 3D-view base.
    /// </summary>
    internal static unsafe void RefreshPlanView(AcadMVViewPlan* self)
    {
        RefreshSectionView((AcadMVViewSection*)self);
    }

    internal static unsafe void DestroyAueRange(global::NativeLayouts.aue* self)
    {
        ppj(self);
    }

    /// <summary>
    /// Builds a 528-byte section view in place with pqd, and frees the raw block only if pqd
    /// throws.
    /// </summary>
    internal static unsafe CObject* CreateViewSection()
    {
        var memory = (AcadMVViewSection*)@new(528UL);
        AcadMVViewSection* result;
        
        var constructed = false;
        
        try
        {
            if (memory != null)
            {
                result = pqd(memory);
            }
            else
            {
                result = null;
            }
            
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, memory);
            }
        }
        
        return (CObject*)result;
    }
    
    internal static unsafe CRuntimeClass* GetSectionRuntimeClass()
    {
        return pck();
    }
    
    internal static unsafe AFX_MSGMAP* GetSectionMessageMap(AcadMVViewSection* self)
    {
        return ppq();
    }
    
    /// <summary>
    /// The section view is treated as an AcadMVView3D for refresh; the plan and elevation views
    /// reach pdw through this method.
    /// </summary>
    internal static unsafe void RefreshSectionView(AcadMVViewSection* self)
    {
        pdw((AcadMVView3D*)self);
    }
    
    /// <summary>
    /// A section click runs the 3D view's button-up handler, which forwards to rfw.
    /// </summary>
    internal static unsafe void HandleSectionClick(AcadMVViewSection* self, uint nFlags, CPoint point)
    {
        HandleLeftButtonUp((AcadMVView3D*)self, nFlags, point);
    }

    internal static unsafe void DestroyAuiRange(global::NativeLayouts.FixedBlock11* self)
    {
        pql(self);
    }

    internal static unsafe void DestroyAuhRange(global::NativeLayouts.auh* self)
    {
        pqm(self);
    }

    internal static unsafe void DestroySolidRange(global::LIBSOLID.MkSolid** _First, global::LIBSOLID.MkSolid** _Last, global::NativeLayouts.auk* _Al)
    {
    }

    /// <summary>
    /// The aue stored in self's first field goes to ppj only when it is non-null.
    /// </summary>
    internal static unsafe void ReleaseAulBuffer(global::NativeLayouts.Native8Record004* self)
    {
        var stored = *(global::NativeLayouts.aue**)self;
        
        if (stored != null)
        {
            ppj(stored);
        }
    }

    /// <summary>
    /// The auh stored in self's first field goes to pqm only when it is non-null.
    /// </summary>
    internal static unsafe void ReleaseAumBuffer(global::NativeLayouts.Native8Record007* self)
    {
        var stored = *(global::NativeLayouts.auh**)self;
        
        if (stored != null)
        {
            pqm(stored);
        }
    }

    /// <summary>
    /// ulong.MaxValue / 8, the bound of the eight-byte pointer allocators below.
    /// </summary>
    internal static unsafe ulong GetMaxSizeAui(global::NativeLayouts.FixedBlock11* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetMaxSizeAuh(global::NativeLayouts.auh* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetMaxSizeAue(global::NativeLayouts.aue* self)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// Allocates pointer-only arrays of MkSolid at eight bytes a slot; the large path starts at 512
    /// slots.
    /// </summary>
    internal static unsafe global::LIBSOLID.MkSolid** AllocateSolidPointerArray(global::NativeLayouts.auk* self, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 8UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::LIBSOLID.MkSolid**)memory;
    }

    /// <summary>
    /// This uses the same eight-byte pointer layout and limits as AllocateSolidPointerArray.
    /// </summary>
    internal static unsafe global::LIBSOLIDIF.SurfaceA** AllocateSurfacePointerArray(global::NativeLayouts.auj* self, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 8UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::LIBSOLIDIF.SurfaceA**)memory;
    }

    /// <summary>
    /// This uses the same eight-byte pointer layout and limits as AllocateSolidPointerArray.
    /// </summary>
    internal static unsafe global::LIBSOLIDIF.FaceA** AllocateFacePointerArray(global::NativeLayouts.auf* self, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            ThrowAllocationTooLarge();
        }
        
        var bytes = _Count * 8UL;
        
        void* memory;
        
        if (bytes == 0)
        {
            memory = null;
        }
        else if (bytes >= 4096UL)
        {
            memory = AllocateLargeBlock(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        
        return (global::LIBSOLIDIF.FaceA**)memory;
    }

    /// <summary>
    /// self is unused; the name goes to qhm, and whatever pointer qhm returns is passed back
    /// unchanged.
    /// </summary>
    internal static unsafe bool* GetSysValBool(ACAD_PLUGIN.AcadPluginIF.SysValHelper* self, char* name)
    {
        return qhm(name);
    }

    /// <summary>
    /// self is unused; the name goes to qfz, and its int pointer is returned unchanged.
    /// </summary>
    internal static unsafe int* GetSysValInt(ACAD_PLUGIN.AcadPluginIF.SysValHelper* self, char* name)
    {
        return qfz(name);
    }

}
