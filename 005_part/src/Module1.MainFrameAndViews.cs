using System.Runtime.InteropServices;
using ACAD_MV;

internal partial class Module1
{
    /// <summary>
    /// Frees the pointer held in the buffer's first field. It must come from AllocateCharBuffer,
    /// since malloc and free are paired.
    /// </summary>
    internal static unsafe void ReleaseCharBuffer(ATL.aph* b)
    {
        free(*(void**)b);
    }

    /// <summary>
    /// Allocates nBytes with malloc and stores the pointer in the buffer's first field. The caller
    /// sizes nBytes in bytes, not characters.
    /// </summary>
    internal static unsafe void AllocateCharBuffer(ATL.aph* b, ulong nBytes)
    {
        var e = (char*)malloc(nBytes);
        
        if (e == null)
        {
            // An out-of-memory HRESULT is raised here, so the buffer field is only written once
            // the allocation has succeeded.
            ThrowOnFailureHResult(unchecked((int)0x8007000Eu));
        }
        
        *(char**)b = e;
    }

    internal static unsafe void ReleaseByteBuffer(ATL.api* b)
    {
        free(*(void**)b);
    }

    internal static unsafe void AllocateByteBuffer(ATL.api* b, ulong nBytes)
    {
        var e = (byte*)malloc(nBytes);
        
        if (e == null)
        {
            // This raises the same out-of-memory failure as the char buffer; b is left untouched
            // on failure.
            ThrowOnFailureHResult(unchecked((int)0x8007000Eu));
        }
        
        *(byte**)b = e;
    }
    /// <summary>
    /// Returns tLeft * tRight, or reports an overflow HRESULT when the product would not fit in 64
    /// bits.
    /// </summary>
    internal static ulong MultiplyChecked(ulong tLeft, ulong tRight)
    {
        ulong b = 0;
        
        // A zero left operand short-circuits here, which avoids dividing by zero in the limit test
        // below.
        if (tLeft == 0)
        {
            b = 0;
        }
        else if (unchecked((ulong)18446744073709551615u / tLeft) >= tRight)
        {
            b = tLeft * tRight;
        }
        else
        {
            ThrowOnFailureHResult(unchecked((int)0x80070216u));
        }
        
        return b;
    }

    /// <summary>
    /// Maps one hex digit to its value. Anything outside 0-9, A-F and a-f returns 0, so an invalid
    /// character cannot be told apart from '0'.
    /// </summary>
    internal static byte HexDigitValue(char ch)
    {
        int b = ch - '0';
        
        // The switch keys on the offset from '0'. 'A' is 17 above '0' and 'a' is 49 above it, so
        // 17..22 cover A-F and 49..54 cover a-f.
        switch (b)
        {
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
            return unchecked((byte)b);
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
            // Subtracting ('A' - 10) maps 'A' to 10 and 'F' to 15.
            return unchecked((byte)(ch - ('A' - 10)));
            case 49:
            case 50:
            case 51:
            case 52:
            case 53:
            case 54:
            // Subtracting ('a' - 10) maps 'a' to 10 and 'f' to 15.
            return unchecked((byte)(ch - ('a' - 10)));
            default:
            return 0;
        }
    }

    /// <summary>
    /// Wraps a Win32 error code as a failure HRESULT. Values that are already zero or negative as
    /// an int pass through unchanged.
    /// </summary>
    internal static int HResultFromWin32(uint nError)
    {
        uint b;
        
        if (unchecked((int)nError) <= 0)
        {
            b = nError;
        }
        else
        {
            // Only the low 16 bits of the code are kept and placed under the 0x8007 prefix, so 5
            // becomes 0x80070005. Higher bits are dropped.
            b = ((nError & 65535u) | 2147942400u);
        }
        
        return unchecked((int)b);
    }

    internal static unsafe int RegisterComModule(global::ATL.CComModule* b, char* lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
    {
        return ojv((ATL.CAtlModule*)b, lpszRes, bRegister, pMapEntries);
    }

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
        // The 600 bytes are the native object size that oqf constructs in place. The flag h is set
        // only after construction returns; if oqf throws, the finally block frees the raw block
        // without running a destructor on a half-built object. A null from @new yields a null
        // result rather than a throw.
        var b = (AcadMVDoc*)@new(600UL);
        AcadMVDoc* e;
        
        var h = false;
        
        try
        {
            if (b != null)
            {
                e = oqf(b);
            }
            else
            {
                e = null;
            }
            
            h = true;
        }
        finally
        {
            if (!h)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, b);
            }
        }
        
        return (CObject*)e;
    }

    internal static unsafe CRuntimeClass* GetDocRuntimeClass()
    {
        return rcw();
    }

    internal static unsafe AFX_MSGMAP* GetDocMessageMap(AcadMVDoc* b)
    {
        return oni();
    }

    internal static unsafe void ReleaseDocObjectsA(AcadMVDoc* b, global::NativeLayouts.eg* objs)
    {
        kcf(objs);
    }

    internal static unsafe void ReleaseDocObjectsB(AcadMVDoc* b, global::NativeLayouts.eg* objs)
    {
        kcf(objs);
    }

    internal static unsafe void ReleaseDocObjectsC(AcadMVDoc* b, global::NativeLayouts.eg* objs)
    {
        kcf(objs);
    }

    internal static unsafe void InvokeDocBaseAction(AcadMVDoc* b)
    {
        rcu((MFC.MFCDoc*)b);
    }

    internal static unsafe void ResetDocState(AcadMVDoc* b)
    {
        ock();
    }

    internal static unsafe void RunDocCommandC(AcadMVDoc* b)
    {
        nrc();
    }

    internal static unsafe void RunDocCommandB(AcadMVDoc* b)
    {
        nrb();
    }

    internal static unsafe void RunDocCommandD(AcadMVDoc* b)
    {
        nrd();
    }

    internal static unsafe global::WELVINIA.STEPDocument GetCurrentStepDocument(AcadMVDoc* b)
    {
        return ACADCLI_FACADE.AcadCliFacadeIfc.GetCurrentSTEPDocument();
    }

    /// <summary>
    /// Reports pos / MaxCount as a fraction, so pos 25 of 100 gives 0.25. The division is in
    /// double, so a MaxCount of 0 yields infinity or NaN rather than an exception.
    /// </summary>
    internal static unsafe void ReportProgressFraction(AcadMVDoc* b, int pos, int MaxCount)
    {
        nqi(((double)pos) / ((double)MaxCount));
    }

    internal static unsafe void FinishDocProgress(AcadMVDoc* b)
    {
        nql();
    }

    internal static unsafe void DestroyVectorA(global::NativeLayouts.FixedBlock15* b)
    {
        oqq(b);
    }

    internal static unsafe void DestroyVectorB(global::NativeLayouts.aqa* b)
    {
        oqr(b);
    }

    internal static unsafe void DestroyVectorC(global::NativeLayouts.aqg* b)
    {
        oqs(b);
    }

    internal static unsafe void DestroyVectorD(global::NativeLayouts.Record16Part05* b)
    {
        oqu(b);
    }

    internal static unsafe void DestroyVectorE(global::NativeLayouts.apz* b)
    {
        oqw(b);
    }

    /// <summary>
    /// Only the first float is zeroed; the rest of the block keeps whatever it held.
    /// </summary>
    internal static unsafe global::NativeLayouts.NativeBlock93* InitFloatZero(global::NativeLayouts.NativeBlock93* b)
    {
        *(float*)b = 0.0F;
        
        return b;
    }

    internal static unsafe global::NativeLayouts.apw* AllocateEightByteArray(global::NativeLayouts.aqq* b, ulong _Count)
    {
        // 2305843009213693951 is (2^64 - 1) / 8, so the multiply below cannot wrap for counts
        // within the limit.
        if (_Count > 2305843009213693951UL)
        {
            ivo();
        }
        
        var e = _Count * 8UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::NativeLayouts.apw*)h;
    }

    internal static unsafe global::NativeLayouts.aqp* AllocateSeventyTwoByteArray(global::NativeLayouts.aqr* b, ulong _Count)
    {
        // 256204778801521550 is floor((2^64 - 1) / 72), which keeps _Count * 72 within 64 bits.
        if (_Count > 256204778801521550UL)
        {
            ivo();
        }
        
        var e = _Count * 72UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::NativeLayouts.aqp*)h;
    }

    internal static unsafe void DestroyViewRange(global::LibComServer.IBcadView** _First, global::LibComServer.IBcadView** _Last, global::NativeLayouts.aqk* _Al)
    {
    }

    internal static unsafe void ResetAqvState(global::NativeLayouts.NativeBlock95* b)
    {
    }

    /// <summary>
    /// Each Release*Buffer reads the pointer in the holder's first field and hands it to its paired
    /// destroy routine only when it is non-null. An empty holder is a no-op.
    /// </summary>
    internal static unsafe void ReleaseAqwBuffer(global::NativeLayouts.Native8Record015* b)
    {
        var e = *(global::NativeLayouts.apz**)b;
        
        if (e != null)
        {
            oqw(e);
        }
    }

    internal static unsafe void ReleaseAqzBuffer(global::NativeLayouts.aqz* b)
    {
        var e = *(global::NativeLayouts.aqa**)b;
        
        if (e != null)
        {
            oqr(e);
        }
    }

    /// <summary>
    /// Each GetMaxSize* value equals (2^64 - 1) divided by the element size, floored. It must stay
    /// in step with the count limit of the matching Allocate*Array, or the size checks and the
    /// allocation checks disagree.
    /// </summary>
    internal static unsafe ulong GetMaxSizeA(global::NativeLayouts.aqa* b)
    {
        return 576460752303423487UL;
    }

    internal static unsafe ulong GetMaxSizeD(global::NativeLayouts.Record16Part05* b)
    {
        return 256204778801521550UL;
    }

    internal static unsafe ulong GetMaxSizeE(global::NativeLayouts.apz* b)
    {
        return 192153584101141162UL;
    }

    /// <summary>
    /// This is a clear guard: when the stored pointer is non-null it is passed to osi, and a null
    /// pointer means nothing is released.
    /// </summary>
    internal static unsafe void ClearGuardRelease2(global::NativeLayouts.aqe._Clear_guard* b)
    {
        var e = *(void**)b;
        
        if (e != null)
        {
            osi(e);
        }
    }

    internal static unsafe ulong GetMaxSizeC(global::NativeLayouts.aqg* b)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetMaxSizeB(global::NativeLayouts.FixedBlock15* b)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe global::GE3D.Polygon3d* AllocatePolygon3dArray(global::NativeLayouts.aql* b, ulong _Count)
    {
        // 576460752303423487 is (2^64 - 1) / 32, which matches the 32-byte element size.
        if (_Count > 576460752303423487UL)
        {
            ivo();
        }
        
        var e = _Count * 32UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::GE3D.Polygon3d*)h;
    }

    internal static unsafe global::NativeLayouts.Record96Part01* AllocateNinetySixByteArray(global::NativeLayouts.aqo* b, ulong _Count)
    {
        // 192153584101141162 is floor((2^64 - 1) / 96).
        if (_Count > 192153584101141162UL)
        {
            ivo();
        }
        
        var e = _Count * 96UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::NativeLayouts.Record96Part01*)h;
    }

    internal static unsafe ulong GetMaxSizeF(global::NativeLayouts.NativeBlock24_134* b)
    {
        return 768614336404564650UL;
    }

    internal static unsafe global::LibComServer.IBcadView** AllocateViewPointerArray(global::NativeLayouts.aqk* b, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            ivo();
        }
        
        var e = _Count * 8UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::LibComServer.IBcadView**)h;
    }

    internal static unsafe global::COMMAND.Keyword* AllocateKeywordArray(global::NativeLayouts.are* b, ulong _Count)
    {
        // 768614336404564650 is floor((2^64 - 1) / 24).
        if (_Count > 768614336404564650UL)
        {
            ivo();
        }
        
        var e = _Count * 24UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::COMMAND.Keyword*)h;
    }

    internal static unsafe void SerializeDoc(AcadMVDoc* b, CArchive* archive)
    {
    }

    internal static unsafe ulong GetMaxSizeG(global::NativeLayouts.aqb* b)
    {
        return 768614336404564650UL;
    }

    internal static unsafe global::NativeLayouts.vk* AllocateTwentyFourByteArray(global::NativeLayouts.ark* b, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ivo();
        }
        
        var e = _Count * 24UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::NativeLayouts.vk*)h;
    }

    internal static unsafe void ReleaseArlBuffer(global::NativeLayouts.Native8Record024* b)
    {
        var e = *(global::NativeLayouts.aqb**)b;
        
        if (e != null)
        {
            ovz(e);
        }
    }

    internal static unsafe void ReleaseAqbBuffer(global::NativeLayouts.aqb* b)
    {
        ovz(b);
    }

    internal static unsafe CRuntimeClass* GetFrameRuntimeClass()
    {
        return rcx();
    }

    internal static unsafe AFX_MSGMAP* GetAppMessageMap(AcadMVApp* b)
    {
        return owe();
    }

    internal static unsafe CObject* CreateMainFrame()
    {
        // The same construct-in-place pattern as the document, with 39288 bytes for the frame. The
        // raw memory is freed only when oyl throws before h is set.
        var b = (AcadMVMainFrm*)@new(39288UL);
        AcadMVMainFrm* e;
        
        var h = false;
        
        try
        {
            if (b != null)
            {
                e = oyl(b);
            }
            else
            {
                e = null;
            }
            
            h = true;
        }
        finally
        {
            if (!h)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, b);
            }
        }
        
        return (CObject*)e;
    }

    internal static unsafe CRuntimeClass* GetMainFrameRuntimeClass()
    {
        return rfn();
    }

    internal static unsafe AFX_MSGMAP* GetMainFrameMessageMap(AcadMVMainFrm* b)
    {
        return own();
    }

    internal static unsafe void NoOpMainFrameA(AcadMVMainFrm* b)
    {
    }

    internal static unsafe void NoOpMainFrameB(AcadMVMainFrm* b)
    {
    }

    internal static unsafe void NoOpMainFrameC(AcadMVMainFrm* b)
    {
    }

    internal static unsafe void RunDocCommandE(AcadMVMainFrm* b)
    {
        nrb();
    }

    internal static unsafe void RunDocCommandF(AcadMVMainFrm* b)
    {
        nrd();
    }

    internal static unsafe void RunDocCommandG(AcadMVMainFrm* b)
    {
        nrg();
    }

    /// <summary>
    /// This always returns true, so every property change is accepted.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllowPropertyChange(AcadMVMainFrm* b, CMFCPropertyGridProperty* pProp)
    {
        return true;
    }
    
    /// <summary>
    /// This always returns false, so no property enters edit mode through this path.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllowPropertyEdit(AcadMVMainFrm* b, CWnd* pWnd, CPoint ptMousePos, CMFCPropertyGridProperty* prop)
    {
        return false;
    }

    internal static unsafe int PreTranslateFrameMessage(AcadMVMainFrm* b, tagMSG* pMsg)
    {
        return rdl((MFC.MFCMainFrameMDI*)b, pMsg);
    }

    /// <summary>
    /// Any nonzero result from rdh is normalized to exactly 1, and zero stays 0.
    /// </summary>
    internal static unsafe int CreateMainFrameWindow(AcadMVMainFrm* b, tagCREATESTRUCTW* cs)
    {
        int e;
        
        if (rdh((CMDIFrameWndEx*)b, cs) != 0)
        {
            e = 1;
        }
        else
        {
            e = 0;
        }
        
        return e;
    }

    internal static unsafe void HandleQuery(AcadMVMainFrm* b, COMMAND.Query* query)
    {
    }

    internal static unsafe void HandleCommand(AcadMVMainFrm* b, COMMAND.CommandA* command)
    {
    }

    internal static unsafe void ResetMainFrameState(AcadMVMainFrm* b)
    {
        ock();
    }

    internal static unsafe STPIF.STPHelper* GetStpHelper(AcadMVMainFrm* b)
    {
        return nxk();
    }

    internal static unsafe void RecalcFrameLayout(AcadMVMainFrm* b)
    {
        rdf((CMDIFrameWndEx*)b);
    }

    internal static unsafe void DestroyAroRange(global::NativeLayouts.aro* b)
    {
        ozw(b);
    }

    internal static unsafe void DestroyArnRange(global::NativeLayouts.NativeBlock24_129* b)
    {
        ozx(b);
    }

    internal static unsafe void DestroyArrRange(global::NativeLayouts.Record16Part43* _First, global::NativeLayouts.Record16Part43* _Last, global::NativeLayouts.art* _Al)
    {
    }

    internal static unsafe void ReleaseArxBuffer(global::NativeLayouts.Native8Record009* b)
    {
        var e = *(void**)b;
        
        if (e != null)
        {
            njf(e);
        }
    }

    internal static unsafe void ReleaseAryBuffer(global::NativeLayouts.Native8Record020* b)
    {
        var e = *(global::NativeLayouts.aro**)b;
        
        if (e != null)
        {
            ozw(e);
        }
    }

    internal static unsafe ulong GetMaxSizeAro(global::NativeLayouts.aro* b)
    {
        return 1152921504606846975UL;
    }

    internal static unsafe global::NativeLayouts.Record16Part43* AllocateSixteenByteArray(global::NativeLayouts.art* b, ulong _Count)
    {
        // 1152921504606846975 is (2^64 - 1) / 16.
        if (_Count > 1152921504606846975UL)
        {
            ivo();
        }
        
        var e = _Count * 16UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::NativeLayouts.Record16Part43*)h;
    }

    internal static unsafe ulong GetMaxSizeArn(global::NativeLayouts.NativeBlock24_129* b)
    {
        return 768614336404564650UL;
    }

    internal static unsafe ACAD_XML.XmlIFCExploreContextMenue* AllocateContextMenuArray(global::NativeLayouts.aru* b, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ivo();
        }
        
        var e = _Count * 24UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (ACAD_XML.XmlIFCExploreContextMenue*)h;
    }

    internal static unsafe CObject* CreateView3D()
    {
        // This follows the construct-in-place pattern with 336 bytes. If pfl throws, h stays false
        // and only the raw block is released.
        var b = (AcadMVView3D*)@new(336UL);
        AcadMVView3D* e;
        
        var h = false;
        
        try
        {
            if (b != null)
            {
                e = pfl(b);
            }
            else
            {
                e = null;
            }
            
            h = true;
        }
        finally
        {
            if (!h)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, b);
            }
        }
        
        return (CObject*)e;
    }
    internal static unsafe CRuntimeClass* GetView3DRuntimeClass()
    {
        return rgt();
    }

    internal static unsafe AFX_MSGMAP* GetView3DMessageMap(AcadMVView3D* b)
    {
        return pcn();
    }

    internal static unsafe void RunView3DCommand(AcadMVView3D* b)
    {
        nrh();
    }

    internal static unsafe void OnActivateView3D(AcadMVView3D* b, int bActivate, CView* pActivateView, CView* pDeactiveView)
    {
        rgo((MFC.MFCView*)b, bActivate, pActivateView, pDeactiveView);
    }

    internal static unsafe void ShowPrintPreview(AcadMVView3D* b)
    {
        AFXPrintPreview((CView*)b);
    }

    internal static unsafe int PrintPageCount(AcadMVView3D* b, CPrintInfo* pInfo)
    {
        return rgh((CView*)b, pInfo);
    }

    internal static unsafe void BeginPrintView3D(AcadMVView3D* b, CDC* pDC, CPrintInfo* pInfo)
    {
    }

    internal static unsafe void EndPrintView3D(AcadMVView3D* b, CDC* pDC, CPrintInfo* pInfo)
    {
    }

    internal static unsafe void HandleLeftButtonDown(AcadMVView3D* b, uint nFlags, CPoint point)
    {
        rgg((MVGL.MVGLView*)b, nFlags, point);
    }

    internal static unsafe void HandleLeftButtonUp(AcadMVView3D* b, uint nFlags, CPoint point)
    {
        rfw((MVGL.MVGLView*)b, nFlags, point);
    }

    internal static unsafe void HandleKeyDown(AcadMVView3D* b, uint nChar, uint nRepCnt, uint nFlags)
    {
        rfv((MFC.MFCView*)b, nChar, nRepCnt, nFlags);
    }

    /// <summary>
    /// Character 13 is carriage return, so Enter never reaches qua. Every other character does.
    /// </summary>
    internal static unsafe void HandleKeyCharNonEnter(AcadMVView3D* b, uint nChar, uint nRepCnt, uint nFlags)
    {
        if (nChar != 13u)
        {
            qua((CWnd*)b);
        }
    }

    internal static unsafe int PreTranslateView3D(AcadMVView3D* b, tagMSG* pMsg)
    {
        return rfu((MVGL.MVGLView*)b, pMsg);
    }

    internal static unsafe void DestroyAskRange(global::NativeLayouts.FixedBlock13* b)
    {
        pfu(b);
    }

    internal static unsafe void DestroyAsiRange(global::NativeLayouts.FixedBlock34* b)
    {
        pfv(b);
    }

    internal static unsafe void DestroyAdcRange(global::NativeLayouts.FixedBlock27* b)
    {
        pfw(b);
    }

    internal static unsafe void ReleaseAspBuffer(global::NativeLayouts.Native8Record013* b)
    {
        var e = *(global::NativeLayouts.FixedBlock27**)b;
        
        if (e != null)
        {
            pfw(e);
        }
    }

    internal static unsafe void ReleaseAsqBuffer(global::NativeLayouts.Native8Record006* b)
    {
        var e = *(global::NativeLayouts.FixedBlock13**)b;
        
        if (e != null)
        {
            pfu(e);
        }
    }

    internal static unsafe void DestroyAsrRange(global::NativeLayouts.FixedBlock40* b)
    {
        pgj(b);
    }

    internal static unsafe ulong GetMaxSizeAsk(global::NativeLayouts.FixedBlock13* b)
    {
        return 192153584101141162UL;
    }

    internal static unsafe ulong GetMaxSizeAdc(global::NativeLayouts.FixedBlock27* b)
    {
        return 4611686018427387903UL;
    }

    /// <summary>
    /// Returns the Facet** stored in the iterator's first field without dereferencing it further.
    /// </summary>
    internal static unsafe global::GL3D.Facet** GetFacetPointer(global::NativeLayouts.Record8Part39* _It)
    {
        return *(GL3D.Facet***)_It;
    }

    /// <summary>
    /// Stores _Func as the first field and returns b so calls can be chained.
    /// </summary>
    internal static unsafe global::NativeLayouts.asg* SetAsgFunction(global::NativeLayouts.asg* b, n.__l2.ase* _Func)
    {
        *(void**)b = _Func;
        
        return b;
    }

    internal static unsafe global::LIBSOLIDIF.SolidA.Mesh* AllocateMeshArray(global::NativeLayouts.asm* b, ulong _Count)
    {
        if (_Count > 192153584101141162UL)
        {
            ivo();
        }
        
        var e = _Count * 96UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::LIBSOLIDIF.SolidA.Mesh*)h;
    }

    internal static unsafe ulong GetMaxSizeAsi(global::NativeLayouts.FixedBlock34* b)
    {
        return 576460752303423487UL;
    }

    internal static unsafe float* AllocateFloatArray(global::NativeLayouts.asn* b, ulong _Count)
    {
        // 4611686018427387903 is (2^64 - 1) / 4, matching 4-byte floats.
        if (_Count > 4611686018427387903UL)
        {
            ivo();
        }
        
        var e = _Count * 4UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (float*)h;
    }

    internal static unsafe void DestroyAdaRange(global::NativeLayouts.Record8Part39* _First, global::NativeLayouts.Record8Part39* _Last)
    {
    }

    internal static unsafe void ReleaseAsyBuffer(global::NativeLayouts.Native8Record025* b)
    {
        var e = *(global::NativeLayouts.FixedBlock40**)b;
        
        if (e != null)
        {
            pgj(e);
        }
    }

    internal static unsafe global::NativeLayouts.Record32Part04* AllocateThirtyTwoByteArray(global::NativeLayouts.aso* b, ulong _Count)
    {
        if (_Count > 576460752303423487UL)
        {
            ivo();
        }
        
        var e = _Count * 32UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::NativeLayouts.Record32Part04*)h;
    }

    internal static unsafe ulong GetMaxSizeAsr(global::NativeLayouts.FixedBlock40* b)
    {
        return 768614336404564650UL;
    }

    internal static unsafe global::NativeLayouts.ji* AllocateTwentyFourByteArrayAss(global::NativeLayouts.ass* b, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ivo();
        }
        
        var e = _Count * 24UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::NativeLayouts.ji*)h;
    }

    internal static unsafe void CloseThreadPoolWork(global::NativeLayouts._Work_ptr* b)
    {
        // Pending callbacks are waited on, with the cancel flag set, before the handle is closed.
        // This order keeps any callback from running against a closed work object; swapping the
        // two calls would break that.
        __std_wait_for_threadpool_work_callbacks(*(TP_WORK**)b, 1);
        
        __std_close_threadpool_work(*(TP_WORK**)b);
    }

    internal static unsafe CObject* CreateViewElevation()
    {
        // This follows the construct-in-place pattern with 600 bytes. If pjs throws, only the raw
        // block is freed.
        var b = (AcadMVViewElevation*)@new(600UL);
        AcadMVViewElevation* e;
        
        var h = false;
        
        try
        {
            if (b != null)
            {
                e = pjs(b);
            }
            else
            {
                e = null;
            }
            
            h = true;
        }
        finally
        {
            if (!h)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, b);
            }
        }
        
        return (CObject*)e;
    }
    internal static unsafe CRuntimeClass* GetElevationRuntimeClass()
    {
        return ppn();
    }

    internal static unsafe AFX_MSGMAP* GetElevationMessageMap(AcadMVViewElevation* b)
    {
        return piy();
    }

    /// <summary>
    /// Elevation refresh reuses the section refresh, which in turn calls pdw on the object as a 3D
    /// view. This relies on each of these views sharing the 3D view layout at the start.
    /// </summary>
    internal static unsafe void RefreshElevationView(AcadMVViewElevation* b)
    {
        RefreshSectionView((AcadMVViewSection*)b);
    }

    internal static unsafe void DestroyAtjRange(global::NativeLayouts.FixedBlock41* b)
    {
        pjz(b);
    }

    internal static unsafe void DestroyAtkRange(global::NativeLayouts.FixedBlock35* b)
    {
        pka(b);
    }

    internal static unsafe void DestroyAtlRange(global::NativeLayouts.FixedBlock04* b)
    {
        pkb(b);
    }

    internal static unsafe void ReleaseAtpBuffer(global::NativeLayouts.Native8Record027* b)
    {
        var e = *(global::NativeLayouts.FixedBlock41**)b;
        
        if (e != null)
        {
            pjz(e);
        }
    }

    internal static unsafe ulong GetMaxSizeAtl(global::NativeLayouts.FixedBlock04* b)
    {
        return 256204778801521550UL;
    }

    internal static unsafe ulong GetMaxSizeAtj(global::NativeLayouts.FixedBlock41* b)
    {
        return 768614336404564650UL;
    }

    internal static unsafe global::NativeLayouts.ft* AllocateTwentyFourByteArrayAto(global::NativeLayouts.ato* b, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ivo();
        }
        
        var e = _Count * 24UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::NativeLayouts.ft*)h;
    }

    internal static unsafe global::GE3D.Line3d* AllocateLine3dArray(global::NativeLayouts.atn* b, ulong _Count)
    {
        if (_Count > 256204778801521550UL)
        {
            ivo();
        }
        
        var e = _Count * 72UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::GE3D.Line3d*)h;
    }

    internal static unsafe void DestroyAtyRange(global::NativeLayouts.FixedBlock39* b)
    {
        plw(b);
    }

    internal static unsafe void DestroyAtxRange(global::NativeLayouts.FixedBlock05* b)
    {
        pme(b);
    }

    internal static unsafe CRuntimeClass* GetGridRuntimeClass()
    {
        return rjb();
    }

    internal static unsafe AFX_MSGMAP* GetGridMessageMap(IFCGrid2* b)
    {
        return pmo();
    }

    /// <summary>
    /// The base grid control handles the click first, and pmq runs afterwards on the updated grid
    /// state.
    /// </summary>
    internal static unsafe void HandleGridClick(IFCGrid2* b, uint nFlags, CPoint point)
    {
        rja((CGridCtrl*)b, nFlags, point);
        
        pmq(b);
    }

    internal static unsafe CObject* CreateViewGrid2()
    {
        // This follows the construct-in-place pattern with 296 bytes. If pnb throws, only the raw
        // block is freed.
        var b = (AcadMVViewGrid2*)@new(296UL);
        AcadMVViewGrid2* e;
        
        var h = false;
        
        try
        {
            if (b != null)
            {
                e = pnb(b);
            }
            else
            {
                e = null;
            }
            
            h = true;
        }
        finally
        {
            if (!h)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, b);
            }
        }
        
        return (CObject*)e;
    }

    internal static unsafe CRuntimeClass* GetViewGrid2RuntimeClass()
    {
        return rix();
    }

    internal static unsafe AFX_MSGMAP* GetViewGrid2MessageMap(AcadMVViewGrid2* b)
    {
        return pmw();
    }

    internal static unsafe void HandleGridSelectA(AcadMVViewGrid2* b, GL3D.SELECT_ sel)
    {
    }

    internal static unsafe void HandleGridSelectB(AcadMVViewGrid2* b, global::NativeLayouts.ft* insts, GL3D.SELECT_ sel)
    {
        ixt(insts);
    }

    internal static unsafe void NoOpGridView(AcadMVViewGrid2* b)
    {
    }

    internal static unsafe int CreateGridView(AcadMVViewGrid2* b, tagCREATESTRUCTW* cs)
    {
        return riu((CView*)b, cs);
    }

    internal static unsafe void DrawGridView(AcadMVViewGrid2* b, CDC* pDC)
    {
    }
    
    internal static unsafe int PrintGridPageCount(AcadMVViewGrid2* b, CPrintInfo* pInfo)
    {
        return rgh((CView*)b, pInfo);
    }

    internal static unsafe void InitGridControl(IFCGrid2* b)
    {
        rij((CGridCtrl*)b);
    }

    /// <summary>
    /// The grid view always reports a single print page.
    /// </summary>
    internal static unsafe int GridPrintPageCount(AcadMVViewGrid2* b, CDC* pDC)
    {
        return 1;
    }

    internal static unsafe void ReleaseAuaBuffer(global::NativeLayouts.aua* b)
    {
        var e = *(void**)b;
        
        if (e != null)
        {
            jfa(e);
        }
    }

    internal static unsafe ulong GetMaxSizeHu(global::NativeLayouts.FixedBlock38* b)
    {
        return 768614336404564650UL;
    }

    internal static unsafe global::NativeLayouts.NativeBlock24_131* AllocateTwentyFourByteArrayHw(global::NativeLayouts.hw* b, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            ivo();
        }
        
        var e = _Count * 24UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::NativeLayouts.NativeBlock24_131*)h;
    }

    internal static unsafe global::ATL.ib* AllocateEightByteArrayHz(global::NativeLayouts.hz* b, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            ivo();
        }
        
        var e = _Count * 8UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::ATL.ib*)h;
    }

    internal static unsafe ulong GetMaxSizeHx(global::NativeLayouts.NativeBlock24_131* b)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe CObject* CreateViewPlan()
    {
        // This follows the construct-in-place pattern with 528 bytes. If ppf throws, only the raw
        // block is freed.
        var b = (AcadMVViewPlan*)@new(528UL);
        AcadMVViewPlan* e;
        
        var h = false;
        
        try
        {
            if (b != null)
            {
                e = ppf(b);
            }
            else
            {
                e = null;
            }
            
            h = true;
        }
        finally
        {
            if (!h)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, b);
            }
        }
        
        return (CObject*)e;
    }
    internal static unsafe CRuntimeClass* GetPlanRuntimeClass()
    {
        return ppn();
    }

    internal static unsafe AFX_MSGMAP* GetPlanMessageMap(AcadMVViewPlan* b)
    {
        return ppb();
    }

    /// <summary>
    /// Plan refresh goes through the same section refresh path as elevation.
    /// </summary>
    internal static unsafe void RefreshPlanView(AcadMVViewPlan* b)
    {
        RefreshSectionView((AcadMVViewSection*)b);
    }

    internal static unsafe void DestroyAueRange(global::NativeLayouts.aue* b)
    {
        ppj(b);
    }

    internal static unsafe CObject* CreateViewSection()
    {
        // This follows the construct-in-place pattern with 528 bytes. If pqd throws, only the raw
        // block is freed.
        var b = (AcadMVViewSection*)@new(528UL);
        AcadMVViewSection* e;
        
        var h = false;
        
        try
        {
            if (b != null)
            {
                e = pqd(b);
            }
            else
            {
                e = null;
            }
            
            h = true;
        }
        finally
        {
            if (!h)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) & FreeRawMemory, b);
            }
        }
        
        return (CObject*)e;
    }
    
    internal static unsafe CRuntimeClass* GetSectionRuntimeClass()
    {
        return pck();
    }
    
    internal static unsafe AFX_MSGMAP* GetSectionMessageMap(AcadMVViewSection* b)
    {
        return ppq();
    }
    
    internal static unsafe void RefreshSectionView(AcadMVViewSection* b)
    {
        pdw((AcadMVView3D*)b);
    }
    
    /// <summary>
    /// Section clicks are handled as a left-button release on the 3D view.
    /// </summary>
    internal static unsafe void HandleSectionClick(AcadMVViewSection* b, uint nFlags, CPoint point)
    {
        HandleLeftButtonUp((AcadMVView3D*)b, nFlags, point);
    }

    internal static unsafe void DestroyAuiRange(global::NativeLayouts.FixedBlock11* b)
    {
        pql(b);
    }

    internal static unsafe void DestroyAuhRange(global::NativeLayouts.auh* b)
    {
        pqm(b);
    }

    internal static unsafe void DestroySolidRange(global::LIBSOLID.MkSolid** _First, global::LIBSOLID.MkSolid** _Last, global::NativeLayouts.auk* _Al)
    {
    }

    internal static unsafe void ReleaseAulBuffer(global::NativeLayouts.Native8Record004* b)
    {
        var e = *(global::NativeLayouts.aue**)b;
        
        if (e != null)
        {
            ppj(e);
        }
    }

    internal static unsafe void ReleaseAumBuffer(global::NativeLayouts.Native8Record007* b)
    {
        var e = *(global::NativeLayouts.auh**)b;
        
        if (e != null)
        {
            pqm(e);
        }
    }

    internal static unsafe ulong GetMaxSizeAui(global::NativeLayouts.FixedBlock11* b)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetMaxSizeAuh(global::NativeLayouts.auh* b)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetMaxSizeAue(global::NativeLayouts.aue* b)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe global::LIBSOLID.MkSolid** AllocateSolidPointerArray(global::NativeLayouts.auk* b, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            ivo();
        }
        
        var e = _Count * 8UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::LIBSOLID.MkSolid**)h;
    }

    internal static unsafe global::LIBSOLIDIF.SurfaceA** AllocateSurfacePointerArray(global::NativeLayouts.auj* b, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            ivo();
        }
        
        var e = _Count * 8UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::LIBSOLIDIF.SurfaceA**)h;
    }

    internal static unsafe global::LIBSOLIDIF.FaceA** AllocateFacePointerArray(global::NativeLayouts.auf* b, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            ivo();
        }
        
        var e = _Count * 8UL;
        
        void* h;
        
        if (e == 0)
        {
            h = null;
        }
        else if (e >= 4096UL)
        {
            h = ivp(e);
        }
        else
        {
            h = @new(e);
        }
        
        return (global::LIBSOLIDIF.FaceA**)h;
    }

    internal static unsafe bool* GetSysValBool(ACAD_PLUGIN.AcadPluginIF.SysValHelper* b, char* name)
    {
        return qhm(name);
    }

    internal static unsafe int* GetSysValInt(ACAD_PLUGIN.AcadPluginIF.SysValHelper* b, char* name)
    {
        return qfz(name);
    }

}
