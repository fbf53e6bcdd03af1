// Stand-ins for the native functions the host application's module (005_part) calls; the native
// host is not rebuilt. The memory functions do the real work through Marshal; the count-overflow
// check throws; every other one returns nothing, zero or null.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Win32 GUID, used by 005 only as a pointer.
/// </summary>
public struct _GUID { }

internal static partial class Module1
{
    /// <summary>
    /// When memory runs out, this stub throws OutOfMemoryException from Marshal.AllocHGlobal,
    /// unlike C++ operator new, which throws std::bad_alloc.
    /// </summary>
    internal static unsafe void* @new(ulong bytes) { return (void*)Marshal.AllocHGlobal((IntPtr)(long)bytes); }
    /// <summary>
    /// The allocator for blocks of 4096 bytes and more; they are freed by delete too.
    /// </summary>
    internal static unsafe void* AllocateLargeBlock(ulong bytes) { return @new(bytes); }
    /// <summary>
    /// A count whose byte size would not fit: the allocation cannot be made.
    /// </summary>
    internal static void ThrowAllocationTooLarge() { throw new OverflowException("The element count exceeds the largest allocation."); }
    internal static unsafe partial void delete(void* p0, ulong p1) { Marshal.FreeHGlobal((IntPtr)p0); }
    internal static unsafe partial void delete(void* p0) { Marshal.FreeHGlobal((IntPtr)p0); }
    /// <summary>
    /// A failed allocation throws OutOfMemoryException here, unlike C malloc, which returns a null
    /// pointer, so a caller's null check after malloc never sees the failure.
    /// </summary>
    internal static unsafe void* malloc(ulong bytes) { return @new(bytes); }
    internal static unsafe void free(void* p) { Marshal.FreeHGlobal((IntPtr)p); }
    internal static void free(long p) { Marshal.FreeHGlobal((IntPtr)p); }
    /// <summary>
    /// On failure this stub throws OutOfMemoryException through Marshal.AllocCoTaskMem, unlike the
    /// Windows CoTaskMemAlloc, which returns null.
    /// </summary>
    internal static unsafe void* CoTaskMemAlloc(uint bytes) { return (void*)Marshal.AllocCoTaskMem((int)bytes); }
    /// <summary>
    /// When the block cannot be resized, this stub throws OutOfMemoryException, unlike the Windows
    /// CoTaskMemRealloc, which returns null and leaves the old block allocated.
    /// </summary>
    internal static unsafe void* CoTaskMemRealloc(void* p, uint bytes) { return (void*)Marshal.ReAllocCoTaskMem((IntPtr)p, (int)bytes); }
    internal static void SysFreeString(long p) { if (p != 0) Marshal.FreeBSTR((IntPtr)p); }
    /// <summary>
    /// Runs the deleter on the block when a constructor in new T throws.
    /// </summary>
    internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> deleter, void* p) { deleter(p); }
    internal static unsafe partial void qey(ATL.ay* p0) { }
    internal static unsafe partial void qqk(STPIF.Instance* p0, ABSTRUCT.OBJECT* p1) { }

    /// <summary>
    /// Does nothing in this stub, unlike the Windows VariantClear, which releases what the variant
    /// holds (such as a BSTR or an interface pointer), sets its type to VT_EMPTY and returns an
    /// HRESULT; here the variant keeps its contents and nothing is freed.
    /// </summary>
    internal static unsafe void VariantClear(tagVARIANT* p0) { }
    /// <summary>
    /// Returns null in this stub, unlike the Windows CharNextW, which returns a pointer to the next
    /// character, or the same pointer when it already points at the terminating null; a loop
    /// stepping through a string with it gets a null pointer after the first step.
    /// </summary>
    internal static unsafe char* CharNextW(char* p0) { return default; }
    internal static unsafe char* qex(ATL.dt* p0) { return default; }
    internal static unsafe int qfk(ATL.ay* p0, char* p1) { return default; }
    internal static unsafe void __std_close_threadpool_work(TP_WORK* p0) { }
    /// <summary>
    /// Returns null in this stub, unlike the Microsoft C++ library's __std_find_trivial_8, which
    /// scans the 8-byte elements from p0 up to p1 for the value p2 and returns the first match, or
    /// p1 when there is none.
    /// </summary>
    internal static unsafe void* __std_find_trivial_8(void* p0, void* p1, ulong p2) { return default; }
    internal static unsafe void __std_wait_for_threadpool_work_callbacks(TP_WORK* p0, int p1) { }
    /// <summary>
    /// Does nothing here, unlike the Microsoft C++ runtime's _Mtx_unlock, which releases the mutex
    /// p0.
    /// </summary>
    internal static unsafe void _Mtx_unlock(long p0) { }
    /// <summary>
    /// Returns normally in this stub, unlike MFC's AfxThrowMemoryException, which throws a
    /// CMemoryException and never returns, so the code after the call keeps running.
    /// </summary>
    internal static unsafe void AfxThrowMemoryException() { }
    /// <summary>
    /// Returns normally here, unlike MFC's AfxThrowOleException, which throws a COleException
    /// carrying the status code p0 and never returns.
    /// </summary>
    internal static unsafe void AfxThrowOleException(int p0) { }
    /// <summary>
    /// Always 0 in this stub, unlike the Windows GetLastError, which returns the calling thread's
    /// last error code; because ERROR_SUCCESS is 0, every check of it reads as success.
    /// </summary>
    internal static unsafe uint GetLastError() { return default; }
    internal static unsafe int ojv(ATL.CAtlModule* p0, uint p1, int p2, ATL._ATL_REGMAP_ENTRY* p3) { return default; }
    internal static unsafe int ojv(ATL.CAtlModule* p0, char* p1, int p2, ATL._ATL_REGMAP_ENTRY* p3) { return default; }
    internal static unsafe void okg(ATL.apb* p0) { }
    /// <summary>
    /// Does nothing in this stub, unlike the Windows PostQuitMessage, which posts WM_QUIT with exit
    /// code p0 to the calling thread's message queue.
    /// </summary>
    internal static unsafe void PostQuitMessage(int p0) { }
    internal static unsafe void qff(long p0) { }
    internal static unsafe int qgq(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2) { return default; }
    /// <summary>
    /// Returns in this stub, unlike the Windows RaiseException, which raises a structured exception
    /// with code p0, flags p1 and the p2 arguments at p3, and does not return when the exception is
    /// noncontinuable.
    /// </summary>
    internal static unsafe void RaiseException(uint p0, uint p1, uint p2, void* p3) { }
    internal static unsafe void AFXPrintPreview(CView* p0) { }
    internal static unsafe void mri(NativeLayouts.agx* p0) { }
    internal static unsafe CRuntimeClass* mrl() { return default; }
    internal static unsafe void mrt(CDialogEx* p0) { }
    internal static unsafe void mru(ACAD_DLG.DlgAcadA* p0) { }
    internal static unsafe AFX_MSGMAP* msc() { return default; }
    internal static unsafe AFX_MSGMAP* msm() { return default; }
    internal static unsafe AFX_MSGMAP* mtd() { return default; }
    internal static unsafe AFX_MSGMAP* mtv() { return default; }
    internal static unsafe AFX_MSGMAP* mui() { return default; }
    internal static unsafe AFX_MSGMAP* mve() { return default; }
    internal static unsafe AFX_MSGMAP* mvr() { return default; }
    internal static unsafe AFX_MSGMAP* mwb() { return default; }
    internal static unsafe AFX_MSGMAP* mwm() { return default; }
    internal static unsafe AFX_MSGMAP* mxc() { return default; }
    internal static unsafe AFX_MSGMAP* mye() { return default; }
    internal static unsafe AFX_MSGMAP* mzi() { return default; }
    internal static unsafe AFX_MSGMAP* mzt() { return default; }
    internal static unsafe AFX_MSGMAP* nar() { return default; }
    internal static unsafe AFX_MSGMAP* nbu() { return default; }
    internal static unsafe AFX_MSGMAP* ncw() { return default; }
    internal static unsafe AFX_MSGMAP* ndk() { return default; }
    internal static unsafe AFX_MSGMAP* ngk() { return default; }
    internal static unsafe AFX_MSGMAP* ngz() { return default; }
    internal static unsafe AFX_MSGMAP* nio() { return default; }
    internal static unsafe AFX_MSGMAP* nmd() { return default; }
    internal static unsafe CRuntimeClass* nmp() { return default; }
    internal static unsafe AFX_MSGMAP* nng() { return default; }
    internal static unsafe AFX_MSGMAP* nnv() { return default; }
    internal static unsafe AFX_MSGMAP* npd() { return default; }
    internal static unsafe AFX_MSGMAP* oni() { return default; }
    internal static unsafe AFX_MSGMAP* owe() { return default; }
    internal static unsafe AFX_MSGMAP* own() { return default; }
    internal static unsafe CRuntimeClass* pck() { return default; }
    internal static unsafe AFX_MSGMAP* pcn() { return default; }
    internal static unsafe AFX_MSGMAP* piy() { return default; }
    internal static unsafe AFX_MSGMAP* pmo() { return default; }
    internal static unsafe AFX_MSGMAP* pmw() { return default; }
    internal static unsafe AFX_MSGMAP* ppb() { return default; }
    internal static unsafe CRuntimeClass* ppn() { return default; }
    internal static unsafe AFX_MSGMAP* ppq() { return default; }
    internal static unsafe void qfj(EXCEPTION.ExceptionA* p0) { }
    internal static unsafe void qii(MFC.MFCMainFrameMDI* p0) { }
    internal static unsafe void qij(MFC.MFCMainFrameMDI* p0) { }
    internal static unsafe void qik(MFC.MFCMainFrameMDI* p0) { }
    internal static unsafe void qmz(CDocument* p0, void* p1, void* p2, void* p3) { }
    internal static unsafe void qrx(CListBox* p0) { }
    internal static unsafe int qsw(DLG.DlgCommon* p0, tagMSG* p1) { return default; }
    internal static unsafe void qsx(DLG.DlgCommon* p0) { }
    internal static unsafe CRuntimeClass* qtd() { return default; }
    internal static unsafe void qte(CDialog* p0) { }
    internal static unsafe int qtx(CWnd* p0) { return default; }
    internal static unsafe void qtz(CDialog* p0) { }
    internal static unsafe void qua(CWnd* p0) { }
    internal static unsafe void quq(CDialog* p0, int p1) { }
    internal static unsafe void quv(DLG.DlgCommon* p0) { }
    internal static unsafe void qwo(DLG.ResizeDialog* p0) { }
    internal static unsafe CRuntimeClass* qwv() { return default; }
    internal static unsafe CRuntimeClass* qwy() { return default; }
    internal static unsafe CRuntimeClass* qxp() { return default; }
    internal static unsafe CView* qyw(MFC.MFCMainFrameMDI* p0) { return default; }
    internal static unsafe void rai(CDocManager* p0) { }
    internal static unsafe CRuntimeClass* rba() { return default; }
    internal static unsafe void rcu(MFC.MFCDoc* p0) { }
    internal static unsafe CRuntimeClass* rcw() { return default; }
    internal static unsafe CRuntimeClass* rcx() { return default; }
    internal static unsafe void rdf(CMDIFrameWndEx* p0) { }
    internal static unsafe int rdh(CMDIFrameWndEx* p0, tagCREATESTRUCTW* p1) { return default; }
    internal static unsafe int rdl(MFC.MFCMainFrameMDI* p0, tagMSG* p1) { return default; }
    internal static unsafe CRuntimeClass* rfn() { return default; }
    internal static unsafe int rfu(MVGL.MVGLView* p0, tagMSG* p1) { return default; }
    internal static unsafe void rfv(MFC.MFCView* p0, uint p1, uint p2, uint p3) { }
    internal static unsafe void rfw(MVGL.MVGLView* p0, uint p1, CPoint p2) { }
    internal static unsafe void rgg(MVGL.MVGLView* p0, uint p1, CPoint p2) { }
    internal static unsafe int rgh(CView* p0, CPrintInfo* p1) { return default; }
    internal static unsafe void rgo(MFC.MFCView* p0, int p1, CView* p2, CView* p3) { }
    internal static unsafe CRuntimeClass* rgt() { return default; }
    internal static unsafe void rij(CGridCtrl* p0) { }
    internal static unsafe int riu(CView* p0, tagCREATESTRUCTW* p1) { return default; }
    internal static unsafe CRuntimeClass* rix() { return default; }
    internal static unsafe void rja(CGridCtrl* p0, uint p1, CPoint p2) { }
    internal static unsafe CRuntimeClass* rjb() { return default; }
    internal static unsafe ACAD_CORE.AcadCoreAuxIfcElement* lgv(ACAD_CORE.AcadCoreAuxIfcElement* p0, STPIF.Instance* p1) { return default; }
    internal static unsafe ACAD_CORE.AcadCoreAuxIfcRep* lhv(ACAD_CORE.AcadCoreAuxIfcRep* p0, STPIF.Instance* p1) { return default; }
    internal static unsafe ACAD_MV.AcadMVDoc* oqf(ACAD_MV.AcadMVDoc* p0) { return default; }
    internal static unsafe ACAD_MV.AcadMVMainFrm* oyl(ACAD_MV.AcadMVMainFrm* p0) { return default; }
    internal static unsafe ACAD_MV.AcadMVView3D* pfl(ACAD_MV.AcadMVView3D* p0) { return default; }
    internal static unsafe ACAD_MV.AcadMVViewElevation* pjs(ACAD_MV.AcadMVViewElevation* p0) { return default; }
    internal static unsafe ACAD_MV.AcadMVViewGrid2* pnb(ACAD_MV.AcadMVViewGrid2* p0) { return default; }
    internal static unsafe ACAD_MV.AcadMVViewPlan* ppf(ACAD_MV.AcadMVViewPlan* p0) { return default; }
    internal static unsafe ACAD_MV.AcadMVViewSection* pqd(ACAD_MV.AcadMVViewSection* p0) { return default; }
    internal static unsafe ACAD_CORE.AcadCoreDbA* max(ACAD_CORE.AcadCoreDoc* p0) { return default; }
    internal static unsafe void nqi(double p0) { }
    internal static unsafe void nql() { }
    internal static unsafe ACAD_CORE.AcadCoreDoc* nqt() { return default; }
    internal static unsafe STPIF.STPHelper* nxk() { return default; }
    internal static unsafe ACAD_MV.AcadMVDoc* onn() { return default; }
    internal static unsafe ACAD_MV.AcadMVMainFrm* ozp() { return default; }
    internal static unsafe int* qfz(char* p0) { return default; }
    internal static unsafe bool* qhm(char* p0) { return default; }
    internal static unsafe MFC.DocPaneTree* qjp(MFC.MFCMainFrameMDI* p0) { return default; }
    internal static unsafe UTIL.TreeNode* qxr(MFC.DocPaneTree* p0, void* p1) { return default; }
    internal static unsafe void qyp(MFC.DocPaneTree* p0, UTIL.TreeNode* p1) { }
    internal static unsafe void qyq(MFC.DocPaneTree* p0, UTIL.TreeNode* p1) { }
    internal static unsafe void ium(NativeLayouts.dq* p0) { }
    internal static unsafe void ium(ulong p0) { }
    internal static unsafe void iuw(NativeLayouts.dx* p0) { }
    internal static unsafe void iuw(ulong p0) { }
    internal static unsafe void ixm(NativeLayouts.FixedBlock07* p0) { }
    internal static unsafe void ixr(ulong p0) { }
    internal static unsafe void ixr(NativeLayouts.fo* p0) { }
    internal static unsafe void ixs(NativeLayouts.fa* p0) { }
    internal static unsafe void ixs(ulong p0) { }
    internal static unsafe void ixt(NativeLayouts.ft* p0) { }
    internal static unsafe void ixt(ulong p0) { }
    internal static unsafe void iye(NativeLayouts.NativeBlock81* p0, NativeLayouts.ga* p1) { }
    internal static unsafe long iyo(NativeLayouts.ga* p0) { return default; }
    internal static unsafe void iza(NativeLayouts.gp* p0) { }
    internal static unsafe void izb(NativeLayouts.gr* p0) { }
    internal static unsafe void jej(NativeLayouts.FixedBlock38* p0) { }
    internal static unsafe void jek(NativeLayouts.FixedBlock26* p0) { }
    internal static unsafe void jfa(void* p0) { }
    internal static unsafe void jfa(NativeLayouts.NativeBlock24_131* p0) { }
    internal static unsafe void jhk(NativeLayouts.NativeBlock24_108* p0) { }
    internal static unsafe void jhl(NativeLayouts.ix* p0) { }
    internal static unsafe void jhl(ulong p0) { }
    internal static unsafe void jpo(NativeLayouts.ko* p0) { }
    internal static unsafe void jpo(ulong p0) { }
    internal static unsafe void jpq(NativeLayouts.kk* p0) { }
    internal static unsafe void jpq(ulong p0) { }
    internal static unsafe void jpr(NativeLayouts.kn* p0) { }
    internal static unsafe void jpr(ulong p0) { }
    internal static unsafe void jps(NativeLayouts.kp* p0) { }
    internal static unsafe void jps(ulong p0) { }
    internal static unsafe void jpz(NativeLayouts.NativeBlock74* p0, NativeLayouts.kw* p1) { }
    internal static unsafe long jqi(NativeLayouts.kw* p0) { return default; }
    internal static unsafe void jsa(NativeLayouts.ln* p0) { }
    internal static unsafe void jsz(NativeLayouts.FixedBlock17* p0) { }
    internal static unsafe void jtk(ulong p0) { }
    internal static unsafe void jtk(NativeLayouts.lw* p0) { }
    internal static unsafe void jtl(ulong p0) { }
    internal static unsafe void jtl(NativeLayouts.ly* p0) { }
    internal static unsafe void jvb(NativeLayouts.FixedBlock19* p0) { }
    internal static unsafe void jyv(NativeLayouts.NativeBlock75* p0, NativeLayouts.mx* p1) { }
    internal static unsafe long jyy(NativeLayouts.mx* p0) { return default; }
    internal static unsafe void jzl(NativeLayouts.ne* p0) { }
    internal static unsafe void kae(NativeLayouts.FixedBlock25* p0) { }
    internal static unsafe void kcf(ulong p0) { }
    internal static unsafe void kcf(NativeLayouts.eg* p0) { }
    internal static unsafe void kcr(NativeLayouts.FixedBlock18* p0) { }
    internal static unsafe void keh(NativeLayouts.NativeBlock24_133* p0) { }
    internal static unsafe void kfs(NativeLayouts.NativeBlock24_132* p0) { }
    internal static unsafe void kft(NativeLayouts.FixedBlock30* p0) { }
    internal static unsafe void kfu(NativeLayouts.FixedBlock24* p0) { }
    internal static unsafe void khl(NativeLayouts.Record16Part38* p0, NativeLayouts.Record16Part38* p1) { }
    internal static unsafe void khq(ATL.ay* p0, ATL.ay* p1) { }
    internal static unsafe void khu(ulong p0) { }
    internal static unsafe void khu(NativeLayouts.op* p0) { }
    internal static unsafe NativeLayouts.Native48Record130* kih(NativeLayouts.oz* p0, long p1, NativeLayouts.Record16Part30* p2) { return default; }
    internal static unsafe void kiq(NativeLayouts.NativeBlock79* p0, NativeLayouts.oz* p1) { }
    internal static unsafe void kjf(NativeLayouts.FixedBlock01* p0) { }
    internal static unsafe void kmm(NativeLayouts.FixedBlock02* p0) { }
    internal static unsafe void kmw(NativeLayouts.FixedBlock42* p0) { }
    internal static unsafe void kmz(NativeLayouts.Native16Record037* p0) { }
    internal static unsafe void kna(NativeLayouts.Native16Record037* p0, NativeLayouts.Native16Record037* p1) { }
    internal static unsafe void knm(NativeLayouts.NativeBlock72* p0, NativeLayouts.ra* p1) { }
    internal static unsafe void knn(NativeLayouts.NativeBlock84* p0, NativeLayouts.rc* p1) { }
    internal static unsafe void knu(NativeLayouts.NativeBlock78* p0, NativeLayouts.rf* p1) { }
    internal static unsafe long knx(NativeLayouts.ra* p0) { return default; }
    internal static unsafe long kny(NativeLayouts.rc* p0) { return default; }
    internal static unsafe long koa(NativeLayouts.rf* p0) { return default; }
    internal static unsafe void kok(NativeLayouts.rm* p0) { }
    internal static unsafe void kpz(NativeLayouts.ru* p0) { }
    internal static unsafe void krb(NativeLayouts.sd* p0) { }
    internal static unsafe void ksq(NativeLayouts.FixedBlock28* p0) { }
    internal static unsafe void ksv(NativeLayouts.NativeBlock73* p0, NativeLayouts.td* p1) { }
    internal static unsafe void ksy(NativeLayouts.NativeBlock80* p0, NativeLayouts.tf* p1) { }
    internal static unsafe long ktb(NativeLayouts.td* p0) { return default; }
    internal static unsafe void kth(NativeLayouts.tl* p0) { }
    internal static unsafe long ktw(NativeLayouts.tf* p0) { return default; }
    internal static unsafe void kuf(NativeLayouts.tt* p0) { }
    internal static unsafe NativeLayouts.Native48Record131* kuy(NativeLayouts.tf* p0, NativeLayouts.Native48Record131* p1, NativeLayouts.Record16Part31* p2) { return default; }
    internal static unsafe void kvk(NativeLayouts.NativeBlock24_115* p0) { }
    internal static unsafe void kwy(NativeLayouts.ul* p0) { }
    internal static unsafe void kwy(ulong p0) { }
    internal static unsafe void kxc(NativeLayouts.NativeBlock86* p0, NativeLayouts.un* p1) { }
    internal static unsafe long kxe(NativeLayouts.un* p0) { return default; }
    internal static unsafe void kxm(NativeLayouts.uv* p0) { }
    internal static unsafe void kys(NativeLayouts.NativeBlock24_116* p0) { }
    internal static unsafe void kyt(NativeLayouts.FixedBlock03* p0) { }
    internal static unsafe void lbg(NativeLayouts.NativeBlock24_118* p0) { }
    internal static unsafe void lcs(ulong p0) { }
    internal static unsafe void lcs(NativeLayouts.vk* p0) { }
    internal static unsafe void ldw(NativeLayouts.NativeBlock24_128* p0) { }
    internal static unsafe void lfd(NativeLayouts.vw* p0) { }
    internal static unsafe void lfd(ulong p0) { }
    internal static unsafe void lha(NativeLayouts.FixedBlock12* p0) { }
    internal static unsafe void lha(ulong p0) { }
    internal static unsafe void lkv(NativeLayouts.FixedBlock08* p0) { }
    internal static unsafe void lky(NativeLayouts.NativeBlock24_114* p0) { }
    internal static unsafe void llb(NativeLayouts.FixedBlock21* p0) { }
    internal static unsafe void llc(ulong p0) { }
    internal static unsafe void lld(NativeLayouts.NativeBlock24_109* p0) { }
    internal static unsafe void lle(NativeLayouts.FixedBlock36* p0) { }
    internal static unsafe void llf(NativeLayouts.wt* p0) { }
    internal static unsafe void llg(NativeLayouts.NativeBlock24_130* p0) { }
    internal static unsafe void llg(ulong p0) { }
    internal static unsafe void llj(NativeLayouts.ji* p0) { }
    internal static unsafe void llj(ulong p0) { }
    internal static unsafe void llk(NativeLayouts.lx* p0) { }
    internal static unsafe void llk(ulong p0) { }
    internal static unsafe void lmo(NativeLayouts.NativeBlock91* p0, NativeLayouts.xt* p1) { }
    internal static unsafe void lmq(NativeLayouts.NativeBlock83* p0, NativeLayouts.xw* p1) { }
    internal static unsafe void lms(NativeLayouts.NativeBlock71* p0, NativeLayouts.xz* p1) { }
    internal static unsafe long lng(NativeLayouts.xt* p0) { return default; }
    internal static unsafe long lnh(NativeLayouts.xw* p0) { return default; }
    internal static unsafe long lni(NativeLayouts.xz* p0) { return default; }
    internal static unsafe void lnz(NativeLayouts.NativeBlock24_120* p0) { }
    internal static unsafe void loa(NativeLayouts.NativeBlock24_125* p0) { }
    internal static unsafe void lob(NativeLayouts.NativeBlock24_124* p0) { }
    internal static unsafe void loc(NativeLayouts.NativeBlock24_119* p0) { }
    internal static unsafe void lod(NativeLayouts.NativeBlock24_121* p0) { }
    internal static unsafe void loe(NativeLayouts.NativeBlock24_122* p0) { }
    internal static unsafe void lof(NativeLayouts.NativeBlock24_123* p0) { }
    internal static unsafe void lrf(NativeLayouts.zw* p0) { }
    internal static unsafe void lsw(NativeLayouts.aah* p0) { }
    internal static unsafe void lvf(NativeLayouts.aao* p0) { }
    internal static unsafe NativeLayouts.NativeBlock8* lwh(NativeLayouts.xt* p0, NativeLayouts.NativeBlock8* p1, NativeLayouts.NativeBlock16_077* p2) { return default; }
    internal static unsafe void lwx(NativeLayouts.aaq* p0) { }
    internal static unsafe void lxj(NativeLayouts.yq* p0) { }
    internal static unsafe void lxs(ulong p0) { }
    internal static unsafe void lxs(NativeLayouts.FixedBlock22* p0) { }
    internal static unsafe void lyd(NativeLayouts.FixedBlock29* p0) { }
    internal static unsafe void lze(NativeLayouts.Record16Part37* p0, NativeLayouts.Record16Part37* p1) { }
    internal static unsafe void mae(NativeLayouts.NativeBlock24_113* p0) { }
    internal static unsafe void mae(ulong p0) { }
    internal static unsafe ulong mam(STPIF.Instance** p0) { return default; }
    internal static unsafe void maq(NativeLayouts.aab* p0, long p1) { }
    internal static unsafe void mas(ulong p0) { }
    internal static unsafe void mbm(NativeLayouts.abl* p0) { }
    internal static unsafe void mcf(NativeLayouts.NativeBlock24_104* p0) { }
    internal static unsafe void mcf(ulong p0) { }
    internal static unsafe void mcv(NativeLayouts.abr* p0) { }
    internal static unsafe void mcv(ulong p0) { }
    internal static unsafe void mfk(NativeLayouts.FixedBlock09* p0) { }
    internal static unsafe void mfl(NativeLayouts.acp* p0) { }
    internal static unsafe void mfo(NativeLayouts.acr* p0) { }
    internal static unsafe void mfr(NativeLayouts.act* p0) { }
    internal static unsafe void mfu(NativeLayouts.acw* p0) { }
    internal static unsafe void mfx(NativeLayouts.acy* p0) { }
    internal static unsafe void mhj(NativeLayouts.ade* p0, long p1) { }
    internal static unsafe void mhk(NativeLayouts.adq* p0, long p1) { }
    internal static unsafe void mhl(NativeLayouts.ads* p0, long p1) { }
    internal static unsafe void mhm(NativeLayouts.adu* p0, long p1) { }
    internal static unsafe void mhn(NativeLayouts.adw* p0, long p1) { }
    internal static unsafe void mid(NativeLayouts.aew* p0) { }
    internal static unsafe void mik(ulong p0) { }
    internal static unsafe void mjy(NativeLayouts.afd* p0) { }
    internal static unsafe void mjz(NativeLayouts.aff* p0) { }
    internal static unsafe void mka(NativeLayouts.afh* p0) { }
    internal static unsafe void mkb(NativeLayouts.afj* p0) { }
    internal static unsafe void mkw(ulong p0) { }
    internal static unsafe void mkx(ulong p0) { }
    internal static unsafe void mky(ulong p0) { }
    internal static unsafe void mkz(ulong p0) { }
    internal static unsafe long mmy(NativeLayouts.acj* p0, STPIF.Instance** p1, ulong p2) { return default; }
    internal static unsafe long mmz(NativeLayouts.ack* p0, STPIF.Instance** p1, ulong p2) { return default; }
    internal static unsafe void mnu(NativeLayouts.FixedBlock37* p0) { }
    internal static unsafe void mpf(NativeLayouts.agf* p0) { }
    internal static unsafe void mpf(ulong p0) { }
    internal static unsafe void mpk(NativeLayouts.NativeBlock89* p0, NativeLayouts.agi* p1) { }
    internal static unsafe long mpn(NativeLayouts.agi* p0) { return default; }
    internal static unsafe void mqg(NativeLayouts.ags* p0) { }
    internal static unsafe void mwy(NativeLayouts.FixedBlock32* p0) { }
    internal static unsafe void myp(NativeLayouts.NativeBlock24_107* p0) { }
    internal static unsafe void ncf(NativeLayouts.NativeBlock24_105* p0) { }
    internal static unsafe void ndg(NativeLayouts.FixedBlock20* p0) { }
    internal static unsafe void nep(NativeLayouts.NativeBlock24_106* p0) { }
    internal static unsafe void neu(NativeLayouts.NativeBlock76* p0, NativeLayouts.ajf* p1) { }
    internal static unsafe long nez(NativeLayouts.ajf* p0) { return default; }
    internal static unsafe void nfx(NativeLayouts.ajo* p0) { }
    internal static unsafe void njc(NativeLayouts.ajy* p0) { }
    internal static unsafe void njc(ulong p0) { }
    internal static unsafe void njf(NativeLayouts.akb* p0) { }
    internal static unsafe void njf(void* p0) { }
    internal static unsafe void njg(NativeLayouts.ajw* p0) { }
    internal static unsafe void njg(ulong p0) { }
    internal static unsafe void njp(NativeLayouts.NativeBlock92* p0, NativeLayouts.akg* p1) { }
    internal static unsafe void nka(NativeLayouts.akn* p0) { }
    internal static unsafe NativeLayouts.NativeBlock9* nlq(NativeLayouts.akg* p0, long p1, NativeLayouts.NativeBlock16_080* p2) { return default; }
    internal static unsafe void ntq(NativeLayouts.NativeBlock24_117* p0) { }
    internal static unsafe void ntr(NativeLayouts.NativeBlock24_126* p0) { }
    internal static unsafe void nts(NativeLayouts.NativeBlock24_127* p0) { }
    internal static unsafe void nug(NativeLayouts.NativeBlock77* p0, NativeLayouts.alx* p1) { }
    internal static unsafe long num(NativeLayouts.alx* p0) { return default; }
    internal static unsafe void nwt(NativeLayouts.amh* p0) { }
    internal static unsafe long nyw(NativeLayouts.ya* p0, STPIF.Instance** p1, ulong p2) { return default; }
    internal static unsafe void oaj(NativeLayouts.FixedBlock06* p0) { }
    internal static unsafe void oav(NativeLayouts.NativeBlock24_112* p0) { }
    internal static unsafe void oco(NativeLayouts.FixedBlock16* p0) { }
    internal static unsafe void ocp(NativeLayouts.NativeBlock24_111* p0) { }
    internal static unsafe void ocq(NativeLayouts.NativeBlock24_110* p0) { }
    internal static unsafe void oge(NativeLayouts.FixedBlock14* p0) { }
    internal static unsafe void ogq(NativeLayouts.NativeBlock82* p0, NativeLayouts.anz* p1) { }
    internal static unsafe void ogt(NativeLayouts.NativeBlock87* p0, NativeLayouts.aob* p1) { }
    internal static unsafe void ogv(NativeLayouts.NativeBlock90* p0, NativeLayouts.aod* p1) { }
    internal static unsafe long ogx(NativeLayouts.anz* p0) { return default; }
    internal static unsafe long ogy(NativeLayouts.aob* p0) { return default; }
    internal static unsafe long ogz(NativeLayouts.aod* p0) { return default; }
    internal static unsafe void oid(NativeLayouts.aoo* p0) { }
    internal static unsafe NativeLayouts.Native48Record133* oin(NativeLayouts.anz* p0, long p1, NativeLayouts.Record16Part33* p2) { return default; }
    internal static unsafe NativeLayouts.NativeBlock7* oio(NativeLayouts.aod* p0, long p1, NativeLayouts.NativeBlock8_023* p2) { return default; }
    internal static unsafe void oqq(NativeLayouts.FixedBlock15* p0) { }
    internal static unsafe void oqr(NativeLayouts.aqa* p0) { }
    internal static unsafe void oqs(NativeLayouts.aqg* p0) { }
    internal static unsafe void oqu(NativeLayouts.Record16Part05* p0) { }
    internal static unsafe void oqw(NativeLayouts.apz* p0) { }
    internal static unsafe void osi(void* p0) { }
    internal static unsafe void ovz(NativeLayouts.aqb* p0) { }
    internal static unsafe void ozw(NativeLayouts.aro* p0) { }
    internal static unsafe void ozx(NativeLayouts.NativeBlock24_129* p0) { }
    internal static unsafe void pfu(NativeLayouts.FixedBlock13* p0) { }
    internal static unsafe void pfv(NativeLayouts.FixedBlock34* p0) { }
    internal static unsafe void pfw(NativeLayouts.FixedBlock27* p0) { }
    internal static unsafe void pgj(NativeLayouts.FixedBlock40* p0) { }
    internal static unsafe void pjz(NativeLayouts.FixedBlock41* p0) { }
    internal static unsafe void pka(NativeLayouts.FixedBlock35* p0) { }
    internal static unsafe void pkb(NativeLayouts.FixedBlock04* p0) { }
    internal static unsafe void plw(NativeLayouts.FixedBlock39* p0) { }
    internal static unsafe void pme(NativeLayouts.FixedBlock05* p0) { }
    internal static unsafe void ppj(NativeLayouts.aue* p0) { }
    internal static unsafe void pql(NativeLayouts.FixedBlock11* p0) { }
    internal static unsafe void pqm(NativeLayouts.auh* p0) { }
    internal static unsafe void _CmdCollisionDetection() { }
    internal static unsafe void _CmdIFCExplore() { }
    internal static unsafe void _CmdIfcHeaders() { }
    internal static unsafe void _CmdQuantity() { }
    internal static unsafe void _CmdSaveAsImageBatch() { }
    internal static unsafe void _CmdSaveTakeOffAllAsUnitTest() { }
    internal static unsafe void _CmdShowInforAbout3DMeshes() { }
    internal static unsafe void iwq(ACAD_COMMAND.AcadCommandAppDisplaySetting* p0) { }
    internal static unsafe void jjj(ACAD_COMMAND.AcadCommandAppFileImport* p0) { }
    internal static unsafe void jnc(ACAD_COMMAND.AcadCommandAppUnitTestTestAll* p0) { }
    internal static unsafe void kbk() { }
    internal static unsafe void kbl() { }
    internal static unsafe void kbm() { }
    internal static unsafe void kbn() { }
    internal static unsafe void kbo() { }
    internal static unsafe void kbp() { }
    internal static unsafe void kbq() { }
    internal static unsafe void kbr() { }
    internal static unsafe void ksd(ACAD_COMMAND.AcadCommandViewPortSearch* p0) { }
    internal static unsafe void kvd(ACAD_COMMAND.AcadCommandViewPortD3* p0) { }
    internal static unsafe void kyj(ACAD_COMMAND.AcadCommandViewPortElevation* p0) { }
    internal static unsafe void laz(ACAD_COMMAND.AcadCommandViewPortPlan* p0) { }
    internal static unsafe void ldp(ACAD_COMMAND.AcadCommandViewPortSection* p0) { }
    internal static unsafe void ljx() { }
    internal static unsafe void ljy() { }
    internal static unsafe void muo(ACAD_DLG.DlgAcadAddPlan* p0) { }
    internal static unsafe void mxj(ACAD_DLG.DlgAcadCollisionDetection* p0) { }
    internal static unsafe void mxm(ACAD_DLG.DlgAcadCollisionDetection* p0, bool p1) { }
    internal static unsafe void mxn(ACAD_DLG.DlgAcadCollisionDetection* p0, bool p1) { }
    internal static unsafe void naz(ACAD_DLG.DlgFindByProperty* p0) { }
    internal static unsafe void nef(ACAD_DLG.DlgAcadHyperLink* p0) { }
    internal static unsafe void nhy(ACAD_DLG.DlgAcadIFCExplore* p0, bool p1) { }
    internal static unsafe void nij(ACAD_DLG.DlgAcadIFCExplore* p0) { }
    internal static unsafe void nmi(ACAD_DLG.DlgAcadQuantity* p0) { }
    internal static unsafe void nrb() { }
    internal static unsafe void nrc() { }
    internal static unsafe void nrd() { }
    internal static unsafe void nrf() { }
    internal static unsafe void nrg() { }
    internal static unsafe void nrh() { }
    internal static unsafe void nth() { }
    internal static unsafe void nxz() { }
    internal static unsafe void oce(long p0, GL3D.SELECT_ p1) { }
    internal static unsafe void ock() { }
    internal static unsafe void pdw(ACAD_MV.AcadMVView3D* p0) { }
    internal static unsafe void pmq(IFCGrid2* p0) { }
}
