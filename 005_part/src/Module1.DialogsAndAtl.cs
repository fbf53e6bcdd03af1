internal partial class Module1
{
	internal unsafe static void ReleaseFindByProperty(ACAD_DLG.DlgFindByProperty* self)
	{
		Module1.naz(self);
	}

	/// <summary>
	/// Has no body, so calling it leaves the dialog exactly as it was; the same holds for
	/// InitFindByProperty and DisposeFindByProperty below.
	/// </summary>
	internal unsafe static void ResetFindByProperty2(ACAD_DLG.DlgFindByProperty* self)
	{
	}

	internal unsafe static void InitFindByProperty(ACAD_DLG.DlgFindByProperty* self)
	{
	}

	internal unsafe static void DisposeFindByProperty(ACAD_DLG.DlgFindByProperty* self)
	{
	}

	/// <summary>
	/// Returns the same routine's result as GetFindGroupRuntimeClass, GetHeadersRuntimeClass and
	/// the other getters that call mrl, so all of those results compare equal.
	/// </summary>
	internal unsafe static CRuntimeClass* GetFindByPropertyRuntimeClass2()
	{
		return Module1.mrl();
	}

	internal unsafe static AFX_MSGMAP* GetFindGroupMessageMap(ACAD_DLG.DlgFindGroup* self)
	{
		return Module1.nbu();
	}

	internal unsafe static void DestroyFindGroupList(NativeLayouts.NativeBlock24_105* self)
	{
		Module1.ncf(self);
	}

	/// <summary>
	/// Does nothing with the range; the elements are raw pointers, so no per-element destructor
	/// runs here.
	/// </summary>
	internal unsafe static void DestroyFindBaseRange(ACAD_DLG.DlgAcadFindBase** _First, ACAD_DLG.DlgAcadFindBase** _Last, NativeLayouts.aik* _Al)
	{
	}

	/// <summary>
	/// The value is the largest count n for which n * 8 still fits in 64 bits, the same bound
	/// AllocateFindBaseArray enforces.
	/// </summary>
	internal unsafe static ulong GetFindGroupMaxSize(NativeLayouts.NativeBlock24_105* self)
	{
		return 2305843009213693951UL;
	}

	/// <summary>
	/// Allocates raw storage for _Count pointer slots and leaves it uninitialized; self plays no
	/// part in the result. The count is checked before the multiply, so _Count * 8 cannot wrap: a
	/// count above 2305843009213693951 (18446744073709551615 / 8, rounded down) goes to
	/// ThrowAllocationTooLarge instead of producing a small wrapped size.
	/// </summary>
	internal unsafe static ACAD_DLG.DlgAcadFindBase** AllocateFindBaseArray(NativeLayouts.aik* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		// A zero count returns null rather than a zero-byte block, so an empty array is
		// represented by a null pointer.
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			// Requests of 4096 bytes or more take the large-block path and smaller ones use new.
			// For example, 600 slots make 4800 bytes and go to AllocateLargeBlock, while 500 slots
			// make 4000 bytes and go to new.
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_DLG.DlgAcadFindBase**)result;
	}

	internal unsafe static CRuntimeClass* GetFindGroupRuntimeClass()
	{
		return Module1.mrl();
	}

	internal unsafe static AFX_MSGMAP* GetHeadersMessageMap(ACAD_DLG.DlgAcadHeaders* self)
	{
		return Module1.ncw();
	}

	internal unsafe static void CloseHeadersDialog(ACAD_DLG.DlgAcadHeaders* self)
	{
		Module1.qte((CDialog*)self);
	}

	internal unsafe static void ReleaseHeadersList(NativeLayouts.FixedBlock20* self)
	{
		Module1.ndg(self);
	}

	internal unsafe static CRuntimeClass* GetHeadersRuntimeClass()
	{
		return Module1.mrl();
	}

	internal unsafe static AFX_MSGMAP* GetHyperLinkMessageMap(ACAD_DLG.DlgAcadHyperLink* self)
	{
		return Module1.ndk();
	}

	internal unsafe static void ClearHyperLinkEntries(ACAD_DLG.DlgAcadHyperLink* self)
	{
		Module1.nef(self);
	}

	internal unsafe static void ReleaseHyperLinkList(NativeLayouts.Record16Part12* self)
	{
		Module1.ReleaseHyperLinkVector((NativeLayouts.Native16Record029*)self);
	}

	internal unsafe static void UpdateHyperLinkCommon(ACAD_DLG.DlgAcadHyperLink* self)
	{
		Module1.quv((DLG.DlgCommon*)self);
	}

	internal unsafe static void OnHyperLinkInit(ACAD_DLG.DlgAcadHyperLink* self)
	{
	}

	/// <summary>
	/// Passes the same address under two layouts, so the container and its allocator part are both
	/// read from offset 0 of self.
	/// </summary>
	internal unsafe static void ReleaseHyperLinkVector(NativeLayouts.Native16Record029* self)
	{
		Module1.neu((NativeLayouts.NativeBlock76*)self, (NativeLayouts.ajf*)self);
	}

	internal unsafe static void DestroyHyperLinkNodes(NativeLayouts.NativeBlock24_106* self)
	{
		Module1.nep(self);
	}

	/// <summary>
	/// Overwrites the first 8 bytes of self with the value nez returns for the same object.
	/// Whatever pointer was held there before is replaced and not released by this method.
	/// </summary>
	internal unsafe static void ResetHyperLinkVector(NativeLayouts.Native16Record029* self)
	{
		*(long*)self = Module1.nez((NativeLayouts.ajf*)self);
	}

	/// <summary>
	/// Uses the same scheme as AllocateFindBaseArray with 64-byte elements. 288230376151711743 is
	/// the largest count whose byte size fits in 64 bits, and 64 elements (4096 bytes) is the
	/// smallest count that takes the large-block path.
	/// </summary>
	internal unsafe static NativeLayouts.Native64Record127* AllocateHyperLinkNodes(NativeLayouts.ajf* self, ulong _Count)
	{
		if (_Count > 288230376151711743UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 64UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (NativeLayouts.Native64Record127*)result;
	}

	/// <summary>
	/// The limit equals 18446744073709551615 / 24, rounded down, which is the same bound
	/// AllocateHyperLinkEntries uses for its 24-byte elements.
	/// </summary>
	internal unsafe static ulong GetHyperLinkNodeMaxSize(NativeLayouts.NativeBlock24_106* self)
	{
		return 768614336404564650UL;
	}

	/// <summary>
	/// Handles 24-byte entries. For example, 170 entries make 4080 bytes and use new, while 171
	/// entries make 4104 bytes and go to AllocateLargeBlock; a count above the limit throws before
	/// any size is computed.
	/// </summary>
	internal unsafe static ACAD_DLG.DlgAcadHyperLink.HyperLink* AllocateHyperLinkEntries(NativeLayouts.ajg* self, ulong _Count)
	{
		if (_Count > 768614336404564650UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 24UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_DLG.DlgAcadHyperLink.HyperLink*)result;
	}

	internal unsafe static void ReleaseHyperLinkEntryList(NativeLayouts.NativeBlock34* self)
	{
		Module1.nfx((NativeLayouts.ajo*)self);
	}

	/// <summary>
	/// Returns the bound for 64-byte elements, the same limit AllocateHyperLinkNodes checks.
	/// </summary>
	internal unsafe static ulong GetHyperLinkVectorMaxSize(NativeLayouts.Native16Record029* self)
	{
		return 288230376151711743UL;
	}

	internal unsafe static CRuntimeClass* GetHyperLinkAddRuntimeClass()
	{
		return Module1.mrl();
	}

	internal unsafe static AFX_MSGMAP* GetHyperLinkAddMessageMap(ACAD_DLG.DlgAcadHyperLinkAdd* self)
	{
		return Module1.ngk();
	}

	internal unsafe static CRuntimeClass* GetIfcExploreRuntimeClass()
	{
		return Module1.qwv();
	}

	internal unsafe static CRuntimeClass* GetIfcExploreSelectRuntimeClass()
	{
		return Module1.nmp();
	}

	internal unsafe static AFX_MSGMAP* GetIfcExploreMessageMap(ACAD_DLG.DlgAcadIFCExplore* self)
	{
		return Module1.ngz();
	}

	internal unsafe static void ReleaseIfcNodeList(NativeLayouts.Record16Part23* self)
	{
		Module1.ReleaseIfcNodeVector((NativeLayouts.Native16Record045*)self);
	}

	/// <summary>
	/// Has no body, so text is never read or stored.
	/// </summary>
	internal unsafe static void SetIfcExploreText(ACAD_DLG.DlgAcadIFCExplore* self, char* text)
	{
	}

	/// <summary>
	/// MarshalAs U1 makes the bool cross the boundary as a single byte. The result is false
	/// whatever state EnableIfcExplore or DisableIfcExplore has set.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsIfcExploreEnabled(ACAD_DLG.DlgAcadIFCExplore* self)
	{
		return false;
	}

	internal unsafe static void OnIfcExploreInit(ACAD_DLG.DlgAcadIFCExplore* self)
	{
	}

	internal unsafe static void DisableIfcExplore(ACAD_DLG.DlgAcadIFCExplore* self)
	{
		// DisableIfcExplore and EnableIfcExplore call the same routine and differ only in the flag
		// passed.
		Module1.nhy(self, false);
	}

	internal unsafe static void EnableIfcExplore(ACAD_DLG.DlgAcadIFCExplore* self)
	{
		Module1.nhy(self, true);
	}

	internal unsafe static void RefreshIfcExploreTree(ACAD_DLG.DlgAcadIFCExplore* self)
	{
		// The dialog pointer is not passed on because the refresh routine takes no arguments;
		// RefreshIfcExploreView works the same way.
		Module1.nrg();
	}

	internal unsafe static void RefreshIfcExploreView(ACAD_DLG.DlgAcadIFCExplore* self)
	{
		Module1.nrf();
	}

	internal unsafe static void ReleaseIfcExploreItems(ACAD_DLG.DlgAcadIFCExplore* self)
	{
		Module1.nij(self);
	}

	internal unsafe static AFX_MSGMAP* GetIfcExploreSelectMessageMap(ACAD_DLG.DlgAcadIFCExploreSelect* self)
	{
		return Module1.nio();
	}

	internal unsafe static void CloseIfcExploreSelect(ACAD_DLG.DlgAcadIFCExploreSelect* self)
	{
		Module1.quq((CDialog*)self, 1);
	}

	internal unsafe static void OnIfcExploreSelectContext(ACAD_DLG.DlgAcadIFCExploreSelect* self, CWnd* pWnd, CPoint ptMousePos)
	{
		Module1.qua((CWnd*)self);
	}

	internal unsafe static void ReleaseIfcSelectList(NativeLayouts.ajy* self)
	{
		Module1.njc(self);
	}

	/// <summary>
	/// Uses the same dual-view call as ReleaseHyperLinkVector: container and allocator part are
	/// both taken from the address of self.
	/// </summary>
	internal unsafe static void ReleaseIfcNodeVector(NativeLayouts.Native16Record045* self)
	{
		Module1.njp((NativeLayouts.NativeBlock92*)self, (NativeLayouts.akg*)self);
	}

	internal unsafe static void ReleaseIfcItemList(NativeLayouts.akb* self)
	{
		Module1.njf(self);
	}

	internal unsafe static void ReleaseIfcItemVector(NativeLayouts.ajw* self)
	{
		Module1.njg(self);
	}

	/// <summary>
	/// Stores only the node pointer, in the first 8 bytes of self, and does not record _Plist. It
	/// returns self so the call can be chained.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock66* InitIfcListIterator(NativeLayouts.NativeBlock66* self, NativeLayouts.NativeBlock9* _Pnode, NativeLayouts.NativeBlock92* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Returns the same address reinterpreted, so the base part lies at offset 0 of the record.
	/// </summary>
	internal unsafe static NativeLayouts.akg* GetIfcNodeBase(NativeLayouts.Native16Record045* self)
	{
		return (NativeLayouts.akg*)self;
	}

	/// <summary>
	/// Leaves the pointer range untouched; no per-element cleanup runs. The next two range methods
	/// behave the same way.
	/// </summary>
	internal unsafe static void DestroyPropertyGridRange(CMFCPropertyGridProperty** _First, CMFCPropertyGridProperty** _Last, NativeLayouts.aki* _Al)
	{
	}

	internal unsafe static void DestroyPropertySetRange(PSET.PropertySet** _First, PSET.PropertySet** _Last, NativeLayouts.akj* _Al)
	{
	}

	internal unsafe static void DestroyNodeRange(NativeLayouts.NativeBlock8_081* _First, NativeLayouts.NativeBlock8_081* _Last, NativeLayouts.akh* _Al)
	{
	}

	internal unsafe static void ReleaseNodeMapList(NativeLayouts.NativeBlock28* self)
	{
		// ReleaseNodeMapList and ReleaseNodeMapTree hand their object to the same routine with the
		// same cast, so both layouts share one release path.
		Module1.nka((NativeLayouts.akn*)self);
	}

	internal unsafe static void ReleaseNodeMapTree(NativeLayouts.NativeBlock47* self)
	{
		Module1.nka((NativeLayouts.akn*)self);
	}

	/// <summary>
	/// Returns the bound for 48-byte elements, matching the check in AllocateIfcListNodes.
	/// </summary>
	internal unsafe static ulong GetIfcNodeMaxSize(NativeLayouts.Native16Record045* self)
	{
		return 384307168202282325UL;
	}

	internal unsafe static ulong GetIfcSelectMaxSize(NativeLayouts.ajy* self)
	{
		return 2305843009213693951UL;
	}

	/// <summary>
	/// Handles 48-byte list nodes. For example, 85 nodes make 4080 bytes and use new, while 86
	/// nodes make 4128 bytes and go to AllocateLargeBlock.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock9* AllocateIfcListNodes(NativeLayouts.akg* self, ulong _Count)
	{
		if (_Count > 384307168202282325UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 48UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (NativeLayouts.NativeBlock9*)result;
	}

	internal unsafe static ulong GetIfcItemListMaxSize(NativeLayouts.akb* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static ulong GetIfcItemVectorMaxSize(NativeLayouts.ajw* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static CMFCPropertyGridProperty** AllocatePropertyGridArray(NativeLayouts.aki* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (CMFCPropertyGridProperty**)result;
	}

	internal unsafe static PSET.PropertySet** AllocatePropertySetArray(NativeLayouts.akj* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (PSET.PropertySet**)result;
	}

	internal unsafe static NativeLayouts.NativeBlock8_081* AllocateNodeArray(NativeLayouts.akh* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (NativeLayouts.NativeBlock8_081*)result;
	}

	internal unsafe static NativeLayouts.NativeBlock9* InsertIfcNode(NativeLayouts.Native16Record045* self, NativeLayouts.NativeBlock16_080* entry)
	{
		// The first 8 bytes of self are passed as the position argument, so self must be laid out with
		// that value at offset 0.
		long head = *(long*)self;
		return Module1.nlq((NativeLayouts.akg*)self, head, entry);
	}

	internal unsafe static CRuntimeClass* GetQuantityRuntimeClass()
	{
		return Module1.mrl();
	}

	internal unsafe static AFX_MSGMAP* GetQuantityMessageMap(ACAD_DLG.DlgAcadQuantity* self)
	{
		return Module1.nmd();
	}

	internal unsafe static int GetQuantityWindowId(ACAD_DLG.DlgAcadQuantity* self)
	{
		return Module1.qtx((CWnd*)self);
	}

	internal unsafe static void OnQuantityInit(ACAD_DLG.DlgAcadQuantity* self)
	{
	}

	internal unsafe static void RefreshQuantity(ACAD_DLG.DlgAcadQuantity* self)
	{
		Module1.nmi(self);
	}

	internal unsafe static CRuntimeClass* GetQuantityDocRuntimeClass()
	{
		return Module1.qwy();
	}

	/// <summary>
	/// Has no body, so no control values are exchanged in either direction, whatever pDX asks for.
	/// </summary>
	internal unsafe static void ExchangeResizeableData(ACAD_DLG.DlgAcadResizeableA* self, CDataExchange* pDX)
	{
	}

	/// <summary>
	/// Runs the ResizeDialog setup and then returns 1. Under the MFC OnInitDialog convention, a
	/// nonzero result lets the framework place the focus itself.
	/// </summary>
	internal unsafe static int OnResizeableInitDialog(ACAD_DLG.DlgAcadResizeableA* self)
	{
		Module1.qwo((DLG.ResizeDialog*)self);
		return 1;
	}

	internal unsafe static int PreTranslateResizeable(ACAD_DLG.DlgAcadResizeableA* self, tagMSG* pMsg)
	{
		// Returns the DlgCommon result unchanged. Under the MFC PreTranslateMessage convention, a
		// nonzero result means the message was handled and is not dispatched further.
		return Module1.qsw((DLG.DlgCommon*)self, pMsg);
	}

	/// <summary>
	/// Reads the pointer stored at offset 0 of self and passes it on only when it is nonzero, so an
	/// empty list makes the call a no-op.
	/// </summary>
	internal unsafe static void ReleaseResizeableList(NativeLayouts.Native8Record023* self)
	{
		ulong pointer = *(ulong*)self;
		if (pointer != 0UL)
		{
			Module1.njg(pointer);
		}
	}

	internal unsafe static CRuntimeClass* GetSelectTypeRuntimeClass()
	{
		return Module1.mrl();
	}

	internal unsafe static AFX_MSGMAP* GetSelectTypeMessageMap(ACAD_DLG.DlgAcadSelectType* self)
	{
		return Module1.nng();
	}

	internal unsafe static CRuntimeClass* GetSimpleListRuntimeClass()
	{
		return Module1.mrl();
	}

	internal unsafe static AFX_MSGMAP* GetSimpleListMessageMap(ACAD_DLG.DlgAcadSimpleListImp* self)
	{
		return Module1.nnv();
	}

	/// <summary>
	/// Orders three elements in place so that First, Mid and Last end in ascending order under the
	/// qfk comparison, swapping with khq. It takes at most three compares and three swaps.
	/// </summary>
	internal unsafe static void SortThreeElements(ATL.ay* _First, ATL.ay* _Mid, ATL.ay* _Last, NativeLayouts.wk _Pred)
	{
		// The first step puts the smaller of First and Mid into First.
		if (Module1.qfk(_Mid, Module1.qex((ATL.dt*)_First)) < 0)
		{
			Module1.khq(_Mid, _First);
		}
		// If Last is smaller than Mid, the swap moves the largest value into Last. The value that
		// came into Mid must then be compared with First again. For example, 3,2,1 becomes 2,3,1,
		// then 2,1,3, then 1,2,3.
		if (Module1.qfk(_Last, Module1.qex((ATL.dt*)_Mid)) < 0)
		{
			Module1.khq(_Last, _Mid);
			if (Module1.qfk(_Mid, Module1.qex((ATL.dt*)_First)) < 0)
			{
				Module1.khq(_Mid, _First);
			}
		}
	}

	internal unsafe static CRuntimeClass* GetFindImpRuntimeClass()
	{
		return Module1.qxp();
	}

	internal unsafe static AFX_MSGMAP* GetFindImpMessageMap(ACAD_DLG.DlgFindImp* self)
	{
		return Module1.npd();
	}

	/// <summary>
	/// Looks up the pane tree from the frame that GetMainFrame returns, then looks up the active
	/// document's entry in it. Nothing is cached, so each call sees the current frame and document.
	/// </summary>
	internal unsafe static UTIL.TreeNode* GetActiveDocPaneTree()
	{
		MFC.DocPaneTree* tree = Module1.qjp((MFC.MFCMainFrameMDI*)Module1.ozp());
		ACAD_MV.AcadMVDoc* doc = Module1.onn();
		return Module1.qxr(tree, doc);
	}

	internal unsafe static ACAD_MV.AcadMVMainFrm* GetMainFrame()
	{
		return Module1.ozp();
	}

	internal unsafe static ACAD_MV.AcadMVDoc* GetActiveMVDoc()
	{
		return Module1.onn();
	}

	/// <summary>
	/// Returns null when no core document is active; otherwise it returns the database of that
	/// document.
	/// </summary>
	internal unsafe static ACAD_CORE.AcadCoreDbA* GetActiveCoreDatabase()
	{
		ACAD_CORE.AcadCoreDoc* pointer = Module1.nqt();
		if (pointer != null)
		{
			return Module1.max(pointer);
		}
		return null;
	}

	/// <summary>
	/// Passes the stored pointer on only when it is nonzero; a zeroed field leaves nothing to
	/// release.
	/// </summary>
	internal unsafe static void ReleaseCoreHandleList(NativeLayouts.ale* self)
	{
		ulong pointer = *(ulong*)self;
		if (pointer != 0UL)
		{
			Module1.llg(pointer);
		}
	}

	/// <summary>
	/// The limit equals 18446744073709551615 / 56, rounded down, the same bound
	/// AllocateXmlTreeNodes checks for its 56-byte nodes.
	/// </summary>
	internal unsafe static ulong GetXmlNodeMaxSize(NativeLayouts.NativeBlock24_130* self)
	{
		return 329406144173384850UL;
	}

	internal unsafe static ulong GetNodeListMaxSize(NativeLayouts.NativeBlock24_108* self)
	{
		return 2305843009213693951UL;
	}

	/// <summary>
	/// Handles 56-byte nodes. For example, 73 nodes make 4088 bytes and use new, while 74 nodes
	/// make 4144 bytes and go to AllocateLargeBlock.
	/// </summary>
	internal unsafe static ACAD_XML.XmlTreeNode* AllocateXmlTreeNodes(NativeLayouts.yi* self, ulong _Count)
	{
		if (_Count > 329406144173384850UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 56UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_XML.XmlTreeNode*)result;
	}

	internal unsafe static ACAD_MV.AcadMVDoc** AllocateMVDocArray(NativeLayouts.jc* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_MV.AcadMVDoc**)result;
	}

	/// <summary>
	/// Reinterprets the record as the vector layout and delegates to ReleaseTreeNodeVector, so both
	/// types share one release path.
	/// </summary>
	internal unsafe static void ReleaseTreeNodeList(NativeLayouts.Record16Part24* self)
	{
		Module1.ReleaseTreeNodeVector((NativeLayouts.Native16Record030*)self);
	}

	internal unsafe static void ReleaseTreeNodeBuffer(NativeLayouts.Record16Part34* self)
	{
		Module1.qey((ATL.ay*)self);
	}

	internal unsafe static void ReleaseTreeNodeBlock(NativeLayouts.Record16Part36* self)
	{
		Module1.qey((ATL.ay*)self);
	}

	internal static void InitTreeNodeModule()
	{
		Module1.nth();
	}

	internal unsafe static void ReleaseTreeViewList(NativeLayouts.NativeBlock24_117* self)
	{
		Module1.ntq(self);
	}

	internal unsafe static void ReleaseTreeViewBuffer(NativeLayouts.NativeBlock24_126* self)
	{
		Module1.ntr(self);
	}

	internal unsafe static void ReleaseTreeViewBlock(NativeLayouts.NativeBlock24_127* self)
	{
		Module1.nts(self);
	}

	/// <summary>
	/// Passes self under two layouts at the same address, like the other vector release methods.
	/// </summary>
	internal unsafe static void ReleaseTreeNodeVector(NativeLayouts.Native16Record030* self)
	{
		Module1.nug((NativeLayouts.NativeBlock77*)self, (NativeLayouts.alx*)self);
	}

	/// <summary>
	/// Replaces the first 8 bytes of self with the value num returns; the old value is not released
	/// here.
	/// </summary>
	internal unsafe static void ResetTreeNodeVector(NativeLayouts.Native16Record030* self)
	{
		*(long*)self = Module1.num((NativeLayouts.alx*)self);
	}

	internal unsafe static void DestroyMiscGroupRange(ACAD_TREE.TreeNodeViewGroupMisc** _First, ACAD_TREE.TreeNodeViewGroupMisc** _Last, NativeLayouts.aly* _Al)
	{
	}

	internal unsafe static void DestroyQuantityGroupRange(ACAD_TREE.TreeNodeViewGroupQuantity** _First, ACAD_TREE.TreeNodeViewGroupQuantity** _Last, NativeLayouts.alz* _Al)
	{
	}

	internal unsafe static void DestroySearchGroupRange(ACAD_TREE.TreeNodeViewGroupSearch** _First, ACAD_TREE.TreeNodeViewGroupSearch** _Last, NativeLayouts.ama* _Al)
	{
	}

	/// <summary>
	/// Only a nonzero pointer read from offset 0 is passed on.
	/// </summary>
	internal unsafe static void ReleaseTreeGroupBuffer(NativeLayouts.Native8Record026* self)
	{
		ulong pointer = *(ulong*)self;
		if (pointer != 0UL)
		{
			Module1.jtk(pointer);
		}
	}

	/// <summary>
	/// Uses the same 48-byte sizing and bound as AllocateIfcListNodes, so a count of 86 or more
	/// takes the large-block path.
	/// </summary>
	internal unsafe static NativeLayouts.Native48Record128* AllocateTreeNodeList(NativeLayouts.alx* self, ulong _Count)
	{
		if (_Count > 384307168202282325UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 48UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (NativeLayouts.Native48Record128*)result;
	}

	/// <summary>
	/// The three tree-view list limits below all equal the 8-byte-element bound.
	/// </summary>
	internal unsafe static ulong GetTreeViewListMaxSize(NativeLayouts.NativeBlock24_117* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static ulong GetTreeViewBufferMaxSize(NativeLayouts.NativeBlock24_126* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static ulong GetTreeViewBlockMaxSize(NativeLayouts.NativeBlock24_127* self)
	{
		return 2305843009213693951UL;
	}

	/// <summary>
	/// Uses the 8-byte pointer-slot scheme. 512 slots make exactly 4096 bytes and are the smallest
	/// count that takes the large-block path, because the test is greater than or equal.
	/// </summary>
	internal unsafe static ACAD_TREE.TreeNodeViewGroupMisc** AllocateMiscGroupArray(NativeLayouts.aly* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_TREE.TreeNodeViewGroupMisc**)result;
	}

	internal unsafe static ACAD_TREE.TreeNodeViewGroupQuantity** AllocateQuantityGroupArray(NativeLayouts.alz* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_TREE.TreeNodeViewGroupQuantity**)result;
	}

	internal unsafe static ACAD_TREE.TreeNodeViewGroupSearch** AllocateSearchGroupArray(NativeLayouts.ama* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_TREE.TreeNodeViewGroupSearch**)result;
	}

	internal unsafe static void ResetTreeGroupList(NativeLayouts.NativeBlock35* self)
	{
		Module1.nwt((NativeLayouts.amh*)self);
	}

	/// <summary>
	/// Returns the 48-byte bound, matching AllocateTreeNodeList.
	/// </summary>
	internal unsafe static ulong GetTreeNodeVectorMaxSize(NativeLayouts.Native16Record030* self)
	{
		return 384307168202282325UL;
	}

	internal unsafe static void ResetTreeNodeMap(NativeLayouts.Record16Part26* self)
	{
		// Despite the reset name, this delegates to ReleaseStringTable, so the table is released
		// and not only cleared.
		Module1.ReleaseStringTable((NativeLayouts.Native16Record048*)self);
	}

	internal static void InitStringTable()
	{
		Module1.nxz();
	}

	internal unsafe static void ReleaseStringTable(NativeLayouts.Native16Record048* self)
	{
		Module1.knm((NativeLayouts.NativeBlock72*)self, (NativeLayouts.ra*)self);
	}

	/// <summary>
	/// Stores the value knx returns into the first 8 bytes of self, replacing the previous one.
	/// </summary>
	internal unsafe static void ResetStringTable(NativeLayouts.Native16Record048* self)
	{
		*(long*)self = Module1.knx((NativeLayouts.ra*)self);
	}

	/// <summary>
	/// The hash is computed once from _Keyval and passed to the lookup together with the key. The
	/// lookup's answer is written into the first 8 bytes of result, which is returned.
	/// </summary>
	internal unsafe static NativeLayouts.yk* FindStringTableEntry(NativeLayouts.ya* self, NativeLayouts.yk* result, STPIF.Instance** _Keyval)
	{
		ulong hash = Module1.mam(_Keyval);
		*(long*)result = Module1.nyw(self, _Keyval, hash);
		return result;
	}

	internal unsafe static ulong GetFileListMaxSize(NativeLayouts.FixedBlock07* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static ulong GetStringTableMaxSize(NativeLayouts.Native16Record048* self)
	{
		// Returns the bound for 40-byte elements, which is the same value AllocateDocMapArray
		// checks.
		return 461168601842738790UL;
	}

	internal unsafe static GL3D.MeshA** AllocateMeshArray(NativeLayouts.gf* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (GL3D.MeshA**)result;
	}

	/// <summary>
	/// Passes the pointer at offset 0 on only when it is nonzero.
	/// </summary>
	internal unsafe static void ReleaseInstanceList(NativeLayouts.ams* self)
	{
		ulong pointer = *(ulong*)self;
		if (pointer != 0UL)
		{
			Module1.njc(pointer);
		}
	}

	/// <summary>
	/// Handles 32-byte vectors. For example, 127 elements make 4064 bytes and use new, while 128
	/// elements make exactly 4096 bytes and take the large-block path.
	/// </summary>
	internal unsafe static GE3D.Vector3d* AllocateVector3dArray(NativeLayouts.amt* self, ulong _Count)
	{
		if (_Count > 576460752303423487UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 32UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (GE3D.Vector3d*)result;
	}

	internal unsafe static ulong GetVector3dBufferMaxSize(NativeLayouts.FixedBlock06* self)
	{
		return 576460752303423487UL;
	}

	internal unsafe static void ClearOleVariant(COleVariant* self)
	{
		// VariantClear releases whatever the variant holds and leaves it empty, so the variant can
		// be reused or dropped afterwards.
		VariantClear((tagVARIANT*)self);
	}

	internal unsafe static void ReleaseVector3dBuffer(NativeLayouts.FixedBlock06* self)
	{
		Module1.oaj(self);
	}

	internal unsafe static void InsertDocPaneNode(UTIL.TreeNode* node)
	{
		// Finds the pane tree again from the main frame on each call, the same lookup
		// GetActiveDocPaneTree uses. RemoveDocPaneNode works on that same tree.
		Module1.qyq(Module1.qjp((MFC.MFCMainFrameMDI*)Module1.ozp()), node);
	}

	internal unsafe static void RemoveDocPaneNode(UTIL.TreeNode* node)
	{
		Module1.qyp(Module1.qjp((MFC.MFCMainFrameMDI*)Module1.ozp()), node);
	}

	internal unsafe static void ReleaseTreeEntityList(NativeLayouts.NativeBlock24_112* self)
	{
		Module1.oav(self);
	}

	internal unsafe static void DestroyEntityGroupRange(ACAD_TREE.TreeNodeEntityGroup** _First, ACAD_TREE.TreeNodeEntityGroup** _Last, NativeLayouts.amx* _Al)
	{
	}

	internal unsafe static ulong GetTreeEntityListMaxSize(NativeLayouts.NativeBlock24_112* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static ACAD_TREE.TreeNodeEntityGroup** AllocateEntityGroupArray(NativeLayouts.amx* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_TREE.TreeNodeEntityGroup**)result;
	}

	internal unsafe static CView* GetActiveView()
	{
		// Asks the frame returned by GetMainFrame for its current view, so the result follows
		// whichever view is active at the time of the call.
		return Module1.qyw((MFC.MFCMainFrameMDI*)Module1.ozp());
	}

	internal unsafe static void CloseActiveDocument()
	{
		// When no document is active, nothing is called and the method returns quietly.
		ACAD_MV.AcadMVDoc* doc = Module1.GetActiveMVDoc();
		if (doc != null)
		{
			Module1.qmz((CDocument*)doc, null, null, null);
		}
	}

	internal unsafe static void ReleaseViewList(NativeLayouts.FixedBlock16* self)
	{
		Module1.oco(self);
	}

	internal unsafe static void ReleaseViewIfList(NativeLayouts.NativeBlock24_111* self)
	{
		Module1.ocp(self);
	}

	internal unsafe static void ReleaseViewGridList(NativeLayouts.NativeBlock24_110* self)
	{
		Module1.ocq(self);
	}

	internal unsafe static void DestroyViewIFRange(ACAD_MV.AcadMVViewIF** _First, ACAD_MV.AcadMVViewIF** _Last, NativeLayouts.ank* _Al)
	{
	}

	internal unsafe static void DestroyViewGridRange(ACAD_MV.AcadMVViewGrid2** _First, ACAD_MV.AcadMVViewGrid2** _Last, NativeLayouts.anl* _Al)
	{
	}

	internal unsafe static ulong GetViewIfMaxSize(NativeLayouts.NativeBlock24_111* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static ACAD_MV.AcadMVViewIF** AllocateViewIFArray(NativeLayouts.ank* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_MV.AcadMVViewIF**)result;
	}

	internal unsafe static ulong GetViewGridMaxSize(NativeLayouts.NativeBlock24_110* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static ulong GetViewListMaxSize(NativeLayouts.NativeBlock24_109* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static ACAD_MV.AcadMVViewGrid2** AllocateViewGridArray(NativeLayouts.anl* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_MV.AcadMVViewGrid2**)result;
	}

	internal unsafe static ACAD_MV.AcadMVView3D** AllocateView3DArray(NativeLayouts.yg* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (ACAD_MV.AcadMVView3D**)result;
	}

	internal unsafe static void ReleaseMainViewList(NativeLayouts.Record16Part20* self)
	{
		Module1.ReleaseDocPairList((NativeLayouts.Native16Record040*)self);
	}

	internal unsafe static void QuitApplication(ACAD_MV.AcadMVApp* self)
	{
		// PostQuitMessage queues a quit message with exit code 0 for the calling thread and
		// returns at once. The message loop ends when that message is retrieved.
		PostQuitMessage(0);
	}

	internal unsafe static void AddDocManagerTemplate(ACAD_MV.AcadMVDocManager* self)
	{
		Module1.rai((CDocManager*)self);
	}

	internal unsafe static void ReleaseDocTemplateList(NativeLayouts.anq* self)
	{
		Module1.ReleaseDocTemplateVector((NativeLayouts.Native16Record035*)self);
	}

	internal unsafe static void ReleaseDocTemplateMap(NativeLayouts.anr* self)
	{
		Module1.ReleaseDocMapEntries((NativeLayouts.Native16Record043*)self);
	}

	internal unsafe static void OnAppInit(ACAD_MV.AcadMVApp* self)
	{
	}

	internal unsafe static void OnAppShutdown(ACAD_MV.AcadMVApp* self)
	{
	}

	internal unsafe static void ReleaseDocTemplateVector(NativeLayouts.Native16Record035* self)
	{
		// Uses the same dual-view call as the other vector release methods.
		Module1.ogq((NativeLayouts.NativeBlock82*)self, (NativeLayouts.anz*)self);
	}

	internal unsafe static void ReleaseDocTemplateNodes(NativeLayouts.FixedBlock14* self)
	{
		Module1.oge(self);
	}

	internal unsafe static void ReleaseDocPairList(NativeLayouts.Native16Record040* self)
	{
		Module1.ogt((NativeLayouts.NativeBlock87*)self, (NativeLayouts.aob*)self);
	}

	internal unsafe static void ReleaseDocMapEntries(NativeLayouts.Native16Record043* self)
	{
		Module1.ogv((NativeLayouts.NativeBlock90*)self, (NativeLayouts.aod*)self);
	}

	/// <summary>
	/// The end marker is the object's own address, so self must stay at a fixed location while
	/// iterators refer to it.
	/// </summary>
	internal unsafe static NativeLayouts.anz* GetDocTemplateEnd(NativeLayouts.Native16Record035* self)
	{
		return (NativeLayouts.anz*)self;
	}

	internal unsafe static NativeLayouts.aod* GetDocMapEnd(NativeLayouts.Native16Record043* self)
	{
		// Follows the same address convention as GetDocTemplateEnd: the end marker is self itself.
		return (NativeLayouts.aod*)self;
	}

	internal unsafe static void ResetDocTemplateVector(NativeLayouts.Native16Record035* self)
	{
		*(long*)self = Module1.ogx((NativeLayouts.anz*)self);
	}

	internal unsafe static void ResetDocPairList(NativeLayouts.Native16Record040* self)
	{
		*(long*)self = Module1.ogy((NativeLayouts.aob*)self);
	}

	internal unsafe static void ResetDocMapEntries(NativeLayouts.Native16Record043* self)
	{
		*(long*)self = Module1.ogz((NativeLayouts.aod*)self);
	}

	internal unsafe static void DestroyComDocumentRange(LibComServer.ComBcadDocument** _First, LibComServer.ComBcadDocument** _Last, NativeLayouts.aoa* _Al)
	{
	}

	/// <summary>
	/// Uses 48-byte elements with the same bound and large-block threshold as AllocateIfcListNodes.
	/// </summary>
	internal unsafe static NativeLayouts.Native48Record133* AllocateDocTemplateArray(NativeLayouts.anz* self, ulong _Count)
	{
		if (_Count > 384307168202282325UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 48UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (NativeLayouts.Native48Record133*)result;
	}

	internal unsafe static NativeLayouts.NativeBlock4* AllocateDocPairArray(NativeLayouts.aob* self, ulong _Count)
	{
		if (_Count > 384307168202282325UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 48UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (NativeLayouts.NativeBlock4*)result;
	}

	/// <summary>
	/// Handles 40-byte entries. For example, 102 entries make 4080 bytes and use new, while 103
	/// entries make 4120 bytes and go to AllocateLargeBlock.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock7* AllocateDocMapArray(NativeLayouts.aod* self, ulong _Count)
	{
		if (_Count > 461168601842738790UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 40UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (NativeLayouts.NativeBlock7*)result;
	}

	internal unsafe static ulong GetDocTemplateNodesMaxSize(NativeLayouts.FixedBlock14* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static void ReleaseDocNodeBlock(NativeLayouts.NativeBlock24* self)
	{
		// ReleaseDocNodeBlock and ReleaseDocNodeList cast to the same layout and call the same
		// routine.
		Module1.oid((NativeLayouts.aoo*)self);
	}

	internal unsafe static LibComServer.ComBcadDocument** AllocateComDocumentArray(NativeLayouts.aoa* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong nSize = _Count * 8UL;
		void* result;
		if (nSize == 0UL)
		{
			result = null;
		}
		else if (nSize >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(nSize);
		}
		else
		{
			result = Module1.@new(nSize);
		}
		return (LibComServer.ComBcadDocument**)result;
	}

	internal unsafe static void ReleaseDocNodeList(NativeLayouts.NativeBlock43* self)
	{
		Module1.oid((NativeLayouts.aoo*)self);
	}

	internal unsafe static ulong GetDocPairListMaxSize(NativeLayouts.Native16Record040* self)
	{
		return 384307168202282325UL;
	}

	internal unsafe static NativeLayouts.Native48Record133* InsertDocTemplate(NativeLayouts.Native16Record035* self, NativeLayouts.Record16Part33* entry)
	{
		// Reads the value at offset 0 of self as the position for the insert, as in InsertIfcNode.
		long head = *(long*)self;
		return Module1.oin((NativeLayouts.anz*)self, head, entry);
	}

	internal unsafe static NativeLayouts.NativeBlock7* InsertDocMapEntry(NativeLayouts.Native16Record043* self, NativeLayouts.NativeBlock8_023* entry)
	{
		// Uses the offset-0 value as the insert position, as InsertDocTemplate does.
		long head = *(long*)self;
		return Module1.oio((NativeLayouts.aod*)self, head, entry);
	}

	/// <summary>
	/// Returns a pointer to the last '.' that comes after the final backslash. Without such a dot,
	/// it returns a pointer to the terminating null, so the result is never null for a non-null
	/// input. For example, "C:\dir.x\name.txt" yields ".txt", while "C:\dir.x\name" yields the end
	/// of the string.
	/// </summary>
	internal unsafe static char* FindFileExtensionStart(char* psz)
	{
		if (psz == null)
		{
			return null;
		}
		uint ch = *(ushort*)psz;
		char* lastDot = null;
		if (ch != 0U)
		{
			do
			{
				if (ch != '.')
				{
					// A backslash drops any dot seen so far, so a dot inside a folder name is not
					// taken as an extension.
					if (ch == '\\')
					{
						lastDot = null;
					}
				}
				else
				{
					lastDot = psz;
				}
				// CharNextW moves by whole characters, so the scan stays on character boundaries.
				psz = CharNextW(psz);
				ch = *(ushort*)psz;
			}while (ch != 0U);
			if (lastDot != null)
			{
				return lastDot;
			}
		}
		// Reached for an empty string or when no dot follows the last backslash; psz then points
		// at the terminator.
		return psz;
	}

	internal unsafe static void FreeBstr(ATL.CComBSTR* self)
	{
		// SysFreeString frees the stored string but does not clear the field, so the same value
		// stays in self afterwards.
		SysFreeString(*(long*)self);
	}

	/// <summary>
	/// Returns the number of characters up to and including the last '\', '/' or ':'. That is the
	/// offset at which the file name starts. For example, "C:\dir\file.txt" gives 7. A string with
	/// no separator, an empty string or null gives 0.
	/// </summary>
	internal unsafe static uint FindPathNameLength(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}
		char* ptr = lpszPathName;
		char* ptr2 = lpszPathName;
		if (*(ushort*)lpszPathName != 0)
		{
			char* ptr3;
			do
			{
				// ptr3 already points past the current character, so a separator moves the name
				// start to the character after it.
				ptr3 = CharNextW(ptr2);
				uint ch = *(ushort*)ptr2;
				if (ch == '\\' || ch == '/' || ch == ':')
				{
					ptr = ptr3;
				}
				ptr2 = ptr3;
			}while (*(ushort*)ptr3 != 0);
		}
		return (uint)(ptr - lpszPathName);
	}

	internal unsafe static void InitAtlModule(ATL._ATL_MODULE70* self)
	{
	}

	/// <summary>
	/// Returns a fixed negative value, which counts as failure under HRESULT rules, and does no
	/// registration work. RegisterAtlModuleByName does the same.
	/// </summary>
	internal unsafe static int RegisterAtlModuleById(ATL.CComModule* self, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
	{
		return -2147467259;
	}

	internal unsafe static int RegisterAtlModuleByName(ATL.CComModule* self, char* lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
	{
		return -2147467259;
	}

	internal unsafe static int RegisterAtlModuleEntries(ATL.CComModule* self, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
	{
		// Only this variant does real work, by forwarding to the CAtlModule registration routine.
		return Module1.ojv((ATL.CAtlModule*)self, nResID, bRegister, pMapEntries);
	}

	internal unsafe static int GetRegObjectInterface(ATL.CRegObject* self, _GUID* A_0, void** A_1)
	{
		// Returns a negative failure code and leaves A_1 unwritten, so callers must not read an
		// interface pointer from it.
		return -2147467263;
	}

	internal unsafe static uint GetRegObjectFlags(ATL.CRegObject* self)
	{
		return 1U;
	}

	internal unsafe static uint GetRegObjectStatus(ATL.CRegObject* self)
	{
		return 0U;
	}

	internal unsafe static void ReleaseCriticalSectionList(ATL.apb* self)
	{
		Module1.okg(self);
	}

	internal unsafe static void InitCriticalSection(ATL.CComCriticalSection* self)
	{
	}

	/// <summary>
	/// Returns 0 when qgq reports success. Otherwise it turns GetLastError into a failure code the
	/// same way GetLastWin32ErrorHResult does.
	/// </summary>
	internal unsafe static int EnterCriticalSectionChecked(ATL.CComCriticalSection* self)
	{
		uint code;
		int hr = 0;
		uint lastError;
		if (Module1.qgq((_RTL_CRITICAL_SECTION*)self, 0U, 0U) == 0)
		{
			lastError = GetLastError();
			if ((int)lastError <= 0)
			{
				code = lastError;
			}
			else
			{
				// The code keeps the low 16 bits of the error and sets 0x80070000. For example,
				// error 5 gives 2147942405, which is -2147024891 as an int. Values that are zero
				// or already negative as int pass through unchanged.
				code = (lastError & 65535U | 2147942400U);
			}
			hr = (int)code;
		}
		return hr;
	}

	internal unsafe static void ReleaseAtlHandle(ATL.apd* self)
	{
		// The field is zeroed after the handle is passed on, so a second call passes 0 instead of
		// the same handle.
		Module1.qff(*(long*)self);
		*(long*)self = 0L;
	}

	internal unsafe static void ResetStringPointer(void* module, char** text)
	{
	}

	/// <summary>
	/// Frees the pointer stored in self but does not clear it. Calling this twice on the same self frees
	/// the same block twice unless the caller resets it.
	/// </summary>
	internal unsafe static void FreeAtlMemory(ATL.ape* self)
	{
		free(*(long*)self);
	}

	/// <summary>
	/// A successful call overwrites the pointer in self; a block held there before is not freed
	/// here.
	/// </summary>
	internal unsafe static void AllocateAtlMemory(ATL.ape* self, ulong nBytes)
	{
		char* ptr = (char*)malloc(nBytes);
		if (ptr == null)
		{
			// Reports E_OUTOFMEMORY. The stored pointer is written only after a non-null result,
			// so on failure self keeps its previous value.
			Module1.ThrowOnFailureHResult(-2147024882);
		}
		*(long*)self = (long)ptr;
	}

	internal static int GetLastWin32ErrorHResult()
	{
		// Converts the thread's last Win32 error into an HRESULT with the same rule as
		// EnterCriticalSectionChecked, so a last error of 0 yields 0.
		uint lastError = GetLastError();
		uint code;
		if ((int)lastError <= 0)
		{
			code = lastError;
		}
		else
		{
			code = (lastError & 65535U | 2147942400U);
		}
		return (int)code;
	}

	internal unsafe static void* AllocateTaskMemory(uint nCount, uint nSize)
	{
		// nSize is widened to ulong before the multiply, so two 32-bit factors cannot wrap.
		ulong bytes = nCount * (ulong)nSize;
		uint byteCount;
		// Products above uint.MaxValue return null without allocating. For example, 65536 × 65536
		// is 4294967296, one more than the limit.
		if (bytes <= uint.MaxValue)
		{
			byteCount = (uint)bytes;
		}
		else
		{
			return null;
		}
		return CoTaskMemAlloc(byteCount);
	}

	internal unsafe static void* ReallocateTaskMemory(void* pvMemory, uint nCount, uint nSize)
	{
		// An overflowing product returns null without calling CoTaskMemRealloc, so pvMemory stays
		// allocated and still belongs to the caller.
		ulong bytes = nCount * (ulong)nSize;
		uint byteCount;
		if (bytes <= uint.MaxValue)
		{
			byteCount = (uint)bytes;
		}
		else
		{
			return null;
		}
		return CoTaskMemRealloc(pvMemory, byteCount);
	}
}
