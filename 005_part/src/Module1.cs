internal partial class Module1 {
	/// <summary>
	/// Copies the first 8 bytes of source into target as one 64-bit value and returns target, so
	/// the call can be nested in an expression. Nothing past those 8 bytes is copied.
	/// </summary>
	internal static unsafe NativeLayouts.Record8Part34* CopyIteratorValue(NativeLayouts.dq* source, NativeLayouts.Record8Part34* target) {
	    *(long*)target = *(long*)source; 
	    return target;
	}
	/// <summary>
	/// Builds an iterator by writing the address _Parg into the iterator's first 64-bit slot, so
	/// the iterator then refers to that element. It returns the same iterator pointer it was given,
	/// and the caller keeps ownership of that storage.
	/// </summary>
	internal static unsafe NativeLayouts.Record8Part05* InitIteratorFromPointer(NativeLayouts.Record8Part05* iterator, ATL.ay* _Parg, NativeLayouts._Container_base0* _Pvector) {
	    *(long*)iterator = (long)_Parg; 
	    return iterator;
	}
	internal static unsafe void ReleaseIteratorBuffer(NativeLayouts.dq* storage) {
	    // The storage address itself goes to ium. FreeIjNodeIfAllocated also calls ium, but it
	    // passes the address read out of a node rather than the address of the holder.
	    ium(storage);
	}
	internal static unsafe void DisposeCommandStubA(ACAD_COMMAND.AcadCommandA* command) {
	}
	internal static unsafe void ReleaseNodeBuffer(NativeLayouts.dx* storage) {
	    // The container storage address goes to iuw. FreeNodeIfAllocated instead sends iuw the
	    // pointer value stored inside a node.
	    iuw(storage);
	}
	internal static unsafe void DestroyCurveRange(GE3D.Curve3d** _First, GE3D.Curve3d** _Last, NativeLayouts.dy* _Al) {
	}
	/// <summary>
	/// Reads the first 8 bytes of node as an address. A zero value means the slot holds nothing,
	/// and iuw is not called. Calling this on a zero-filled node therefore does nothing.
	/// </summary>
	internal static unsafe void FreeNodeIfAllocated(NativeLayouts.dz* node) {
	    ulong address = *(ulong*)node; 
	    if (address != 0ul) {
	        iuw(address);
	    }
	}
	/// <summary>
	/// Returns the fixed ceiling ulong.MaxValue / 8 (2305843009213693951) whatever the container
	/// holds. It is the same limit that AllocateCurvePointers and the other 8-byte allocators test,
	/// so a count checked against this value is also accepted by those allocators.
	/// </summary>
	internal static unsafe ulong MaxNodeCount(NativeLayouts.dx* container) {
	    return 2305843009213693951UL;
	}
	internal static unsafe GE3D.Curve3d** AllocateCurvePointers(NativeLayouts.dy* allocator, ulong _Count) {
	    // The limit is ulong.MaxValue / 8 rounded down (2305843009213693951), the largest count
	    // whose byte size, count * 8, still fits in a ulong. Above it the multiplication would
	    // wrap, so ThrowAllocationTooLarge is called before any size is computed.
	    if (_Count > 2305843009213693951ul) {
	        ThrowAllocationTooLarge();
	    }
	    // For example, 511 pointers take 4088 bytes and are served by @new, while 512 pointers
	    // take exactly 4096 bytes. Because the test below is >= 4096, those 512 go to
	    // AllocateLargeBlock.
	    ulong bytes = _Count * 8ul;
	    void* memory;
	    // A zero count returns null without calling any allocator, so callers must accept a null
	    // buffer for an empty request.
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (GE3D.Curve3d**)(memory);
	}
	/// <summary>
	/// Returns null. Each Get...Query method in this class does the same for its own command type,
	/// so none of these commands supplies a query object through this path.
	/// </summary>
	internal static unsafe COMMAND.Query* GetDocPaneQuery(ACAD_COMMAND.AcadCommandAppDispDocPane* command) {
	    return null;
	}
	/// <summary>
	/// Views the record as ATL.ay and hands it to qey. DestroyKtAtlObject, DestroyNxAtlObject and
	/// DestroyOtAtlObject use the same call for their own record types.
	/// </summary>
	internal static unsafe void ReleaseAtlObject(NativeLayouts.Record16Part39* storage) {
	    qey((ATL.ay*)storage);
	}
	/// <summary>
	/// Reinterprets the storage as Native16Record034 and forwards it to ReleaseFgStorage, so both
	/// release paths end in the same iye call.
	/// </summary>
	internal static unsafe void ReleaseFeStorage(NativeLayouts.Record16Part16* storage) {
	    ReleaseFgStorage((NativeLayouts.Native16Record034*)storage);
	}
	/// <summary>
	/// Runs iwq on the command, then reports EQEND_0. This method produces no other result value.
	/// </summary>
	internal static unsafe COMMAND.EQEND_ ExecuteDisplaySetting(ACAD_COMMAND.AcadCommandAppDisplaySetting* command) {
	    iwq(command);
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetDisplaySettingQuery(ACAD_COMMAND.AcadCommandAppDisplaySetting* command) {
	    return null;
	}
	/// <summary>
	/// Passes one address under two views: as the NativeBlock81 list object and as ga, the
	/// allocator type that AllocateFvNodes takes. The same storage therefore fills both roles in
	/// the iye call.
	/// </summary>
	internal static unsafe void ReleaseFgStorage(NativeLayouts.Native16Record034* storage) {
	    iye((NativeLayouts.NativeBlock81*)storage, (NativeLayouts.ga*)storage);
	}
	internal static unsafe void ReleaseFiStorage(NativeLayouts.FixedBlock07* storage) {
	    ixm(storage);
	}
	internal static unsafe void ReleaseFoStorage(NativeLayouts.fo* storage) {
	    ixr(storage);
	}
	/// <summary>
	/// ixs also receives node addresses from FreeGnNodeIfAllocated. Here it gets the address of the
	/// holder itself.
	/// </summary>
	internal static unsafe void ReleaseFaStorage(NativeLayouts.fa* storage) {
	    ixs(storage);
	}
	/// <summary>
	/// ixt is the same routine FreeLjNodeIfAllocated calls with a stored node address.
	/// </summary>
	internal static unsafe void ReleaseFtStorage(NativeLayouts.ft* storage) {
	    ixt(storage);
	}
	/// <summary>
	/// Stores the _Pnode address in the iterator's first 8 bytes and returns the iterator.
	/// Native48Record132 is the element type that AllocateFvNodes hands out, 48 bytes each.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock58* InitFzFromNode(NativeLayouts.NativeBlock58* iterator, NativeLayouts.Native48Record132* _Pnode, NativeLayouts.NativeBlock81* _Plist) {
	    *(long*)iterator = (long)_Pnode; 
	    return iterator;
	}
	/// <summary>
	/// Same pattern as InitIteratorFromPointer: the element address becomes the iterator's only
	/// 64-bit value, and the iterator pointer passed in is returned.
	/// </summary>
	internal static unsafe NativeLayouts.Record8Part25* InitFjFromPointer(NativeLayouts.Record8Part25* iterator, NativeLayouts.Record16Part39* _Parg, NativeLayouts._Container_base0* _Pvector) {
	    *(long*)iterator = (long)_Parg; 
	    return iterator;
	}
	/// <summary>
	/// Stores the node address in the iterator. NativeBlock2 nodes come from AllocateFxNodes at 88
	/// bytes each.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock61* InitGcFromNode(NativeLayouts.NativeBlock61* iterator, NativeLayouts.NativeBlock2* _Pnode, NativeLayouts.NativeBlock85* _Plist) {
	    *(long*)iterator = (long)_Pnode; 
	    return iterator;
	}
	/// <summary>
	/// Wraps a position in an array of StoreyProduct pointers by storing _Parg directly as the
	/// iterator's value.
	/// </summary>
	internal static unsafe NativeLayouts.Record8Part13* InitFmFromStoreyProducts(NativeLayouts.Record8Part13* iterator, LIBIFC.StoreyProduct** _Parg, NativeLayouts._Container_base0* _Pvector) {
	    *(long*)iterator = (long)_Parg; 
	    return iterator;
	}
	/// <summary>
	/// Wraps a position in an array of Instance pointers by storing _Parg as the iterator's value.
	/// AllocateInstancePointers creates such arrays.
	/// </summary>
	internal static unsafe NativeLayouts.Record8Part19* InitFnFromInstances(NativeLayouts.Record8Part19* iterator, STPIF.Instance** _Parg, NativeLayouts._Container_base0* _Pvector) {
	    *(long*)iterator = (long)_Parg; 
	    return iterator;
	}
	/// <summary>
	/// iyo reads the storage through its ga view before its result overwrites the first 8 bytes.
	/// iyo therefore still sees the old contents, and afterwards the stored pointer is replaced by
	/// whatever iyo returned.
	/// </summary>
	internal static unsafe void AssignFgFromStorage(NativeLayouts.Native16Record034* storage) {
	    *(long*)storage = iyo((NativeLayouts.ga*)storage);
	}
	internal static unsafe void DestroyMeshRange(GL3D.MeshA** _First, GL3D.MeshA** _Last, NativeLayouts.gf* _Al) {
	}
	internal static unsafe void DestroyInstanceRange(STPIF.Instance** _First, STPIF.Instance** _Last, NativeLayouts.gh* _Al) {
	}
	/// <summary>
	/// A zero first word means no node is held, so ixs is called only with a nonzero address.
	/// </summary>
	internal static unsafe void FreeGnNodeIfAllocated(NativeLayouts.Native8Record017* node) {
	    ulong address = *(ulong*)node; 
	    if (address != 0ul) {
	        ixs(address);
	    }
	}
	internal static unsafe NativeLayouts.Native48Record132* AllocateFvNodes(NativeLayouts.ga* allocator, ulong _Count) {
	    if (_Count > 384307168202282325ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 48ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (NativeLayouts.Native48Record132*)(memory);
	}
	internal static unsafe NativeLayouts.NativeBlock2* AllocateFxNodes(NativeLayouts.gd* allocator, ulong _Count) {
	    if (_Count > 209622091746699450ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 88ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (NativeLayouts.NativeBlock2*)(memory);
	}
	internal static unsafe void ReleaseGsStorage(NativeLayouts.NativeBlock41* storage) {
	    // The storage is reinterpreted as gp before iza receives it.
	    iza((NativeLayouts.gp*)storage);
	}
	internal static unsafe void ReleaseGtStorage(NativeLayouts.NativeBlock38* storage) {
	    // The storage is reinterpreted as gr before izb receives it.
	    izb((NativeLayouts.gr*)storage);
	}
	/// <summary>
	/// Returns a fixed ceiling of ulong.MaxValue / 48, the same count limit that AllocateFvNodes
	/// enforces for its 48-byte nodes.
	/// </summary>
	internal static unsafe ulong MaxFgCount(NativeLayouts.Native16Record034* container) {
	    return 384307168202282325ul;
	}
	/// <summary>
	/// Returns ulong.MaxValue / 88, the same count limit that AllocateFxNodes enforces for its
	/// 88-byte nodes.
	/// </summary>
	internal static unsafe ulong MaxFpCount(NativeLayouts.Native16Record038* container) {
	    return 209622091746699450ul;
	}
	/// <summary>
	/// Returns ulong.MaxValue / 16, the same limit that AllocateFdNodes and the other 16-byte
	/// allocators use.
	/// </summary>
	internal static unsafe ulong MaxFaCount(NativeLayouts.fa* container) {
	    return 1152921504606846975ul;
	}
	internal static unsafe NativeLayouts.Record16Part39* AllocateFdNodes(NativeLayouts.ge* allocator, ulong _Count) {
	    if (_Count > 1152921504606846975ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 16ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (NativeLayouts.Record16Part39*)(memory);
	}
	/// <summary>
	/// Returns ulong.MaxValue / 8, the count ceiling that the 8-byte allocators in this class
	/// share.
	/// </summary>
	internal static unsafe ulong MaxIteratorCount(NativeLayouts.dq* container) {
	    return 2305843009213693951UL;
	}
	/// <summary>
	/// Each ATL.ay slot is 8 bytes here, so 512 objects (4096 bytes) is the first count routed to
	/// AllocateLargeBlock. A count of zero returns null.
	/// </summary>
	internal static unsafe ATL.ay* AllocateAtlObjects(NativeLayouts.dw* allocator, ulong _Count) {
	    if (_Count > 2305843009213693951ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 8ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (ATL.ay*)(memory);
	}
	internal static unsafe COMMAND.Query* GetEditRedoQuery(ACAD_COMMAND.AcadCommandAppEditRedo* command) {
	    return null;
	}
	/// <summary>
	/// Calls oce with the value 0 and the flag SELECT_2, then returns EQEND_0. The command argument
	/// plays no part in what is selected.
	/// </summary>
	internal static unsafe COMMAND.EQEND_ ExecuteSelectAll(ACAD_COMMAND.AcadCommandAppEditSelectAll* command) {
	    oce(0L, GL3D.SELECT_.SELECT_2);
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetSelectAllQuery(ACAD_COMMAND.AcadCommandAppEditSelectAll* command) {
	    return null;
	}
	internal static unsafe COMMAND.Query* GetEditUndoQuery(ACAD_COMMAND.AcadCommandAppEditUndo* command) {
	    return null;
	}
	internal static unsafe COMMAND.Query* GetUndoMarkQuery(ACAD_COMMAND.AcadCommandAppEditUndoMark* command) {
	    return null;
	}
	internal static unsafe void DestroyUndoUnitRange(UTIL.UndoUnit** _First, UTIL.UndoUnit** _Last, NativeLayouts.hh* _Al) {
	}
	/// <summary>
	/// Returns ulong.MaxValue / 8, the same limit that AllocateUndoUnits checks before multiplying
	/// by 8.
	/// </summary>
	internal static unsafe ulong MaxUndoUnitCount(NativeLayouts.FixedBlock23* container) {
	    return 2305843009213693951UL;
	}
	/// <summary>
	/// Allocates an array of UndoUnit pointers, 8 bytes per slot. Requests above
	/// 2305843009213693951 slots reach ThrowAllocationTooLarge before the size is computed.
	/// </summary>
	internal static unsafe UTIL.UndoUnit** AllocateUndoUnits(NativeLayouts.hh* allocator, ulong _Count) {
	    if (_Count > 2305843009213693951ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 8ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (UTIL.UndoUnit**)(memory);
	}
	/// <summary>
	/// The 64-bit value stored at mutex is what _Mtx_unlock receives, not the address of the
	/// wrapper itself.
	/// </summary>
	internal static unsafe void UnlockMutex(NativeLayouts.Record8Part57* mutex) {
	    _Mtx_unlock(*(long*)mutex);
	}
	internal static unsafe void DisposeUndoUnitMark(UTIL.UndoUnitMark* mark) {
	}
	internal static unsafe COMMAND.Query* GetCloseAllQuery(ACAD_COMMAND.AcadCommandAppFileCloseAll* command) {
	    return null;
	}
	internal static unsafe void ReleaseHuStorage(NativeLayouts.FixedBlock38* storage) {
	    jej(storage);
	}
	internal static unsafe void ReleaseHvStorage(NativeLayouts.FixedBlock26* storage) {
	    jek(storage);
	}
	internal static unsafe void DestroyDlgFileRange(DLG.DlgFile.FILE_* _First, DLG.DlgFile.FILE_* _Last, NativeLayouts.hy* _Al) {
	}
	/// <summary>
	/// Returns ulong.MaxValue / 4 rounded down (4611686018427387903), matching the limit in
	/// AllocateDlgFiles for its 4-byte elements.
	/// </summary>
	internal static unsafe ulong MaxDlgFileCount(NativeLayouts.FixedBlock26* container) {
	    return 4611686018427387903UL;
	}
	internal static unsafe DLG.DlgFile.FILE_* AllocateDlgFiles(NativeLayouts.hy* allocator, ulong _Count) {
	    if (_Count > 4611686018427387903ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 4ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (DLG.DlgFile.FILE_*)(memory);
	}
	internal static unsafe void ReleaseHxStorage(NativeLayouts.NativeBlock24_131* storage) {
	    jfa(storage);
	}
	internal static unsafe COMMAND.Query* GetExportFbxQuery(ACAD_COMMAND.AcadCommandAppFileExportFBX* command) {
	    return null;
	}
	/// <summary>
	/// Only a nonzero stored address reaches ium. A zero first word leaves the node untouched.
	/// </summary>
	internal static unsafe void FreeIjNodeIfAllocated(NativeLayouts.ij* node) {
	    ulong address = *(ulong*)node; 
	    if (address != 0ul) {
	        ium(address);
	    }
	}
	/// <summary>
	/// Adds two ulong values and checks for overflow before adding, without relying on wraparound.
	/// The test ulong.MaxValue - tLeft &gt;= tRight holds exactly when the sum fits.
	/// </summary>
	internal static ulong AddUlongChecked(ulong tLeft, ulong tRight) {
	    ulong sum = default;
	    // Example: if tLeft is ulong.MaxValue - 5, a tRight of 5 passes and the sum is
	    // ulong.MaxValue. A tRight of 6 fails, and the fixed code below goes to
	    // ThrowOnFailureHResult.
	    if (ulong.MaxValue - tLeft >= tRight) {
	        sum = tLeft + tRight;
	    }
	    else {
	        ThrowOnFailureHResult(-2147024362);
	    }
	    return sum;
	}
	internal static unsafe void DisposeAtlIo(ATL.io* value) {
	}
	/// <summary>
	/// Maps a failure code to an MFC exception. The one code checked here becomes a memory
	/// exception, and any other code is raised as an OLE exception carrying hr.
	/// </summary>
	internal static void ThrowOnFailureHResult(int hr) {
	    if (hr == -2147024882) {
	        // AfxThrowMemoryException throws and does not return, so AfxThrowOleException is
	        // reached only for other codes.
	        AfxThrowMemoryException();
	    }
	    AfxThrowOleException(hr);
	}
	internal static unsafe void DisposeCObject(CObject* value) {
	}
	internal static unsafe void FreeRawMemory(void* p) {
	    // Releases p through delete. The pointer is not cleared, so the caller must not use it
	    // afterwards.
	    delete(p);
	}
	/// <summary>
	/// Runs _CmdSaveAsImageBatch and reports EQEND_0. No value from the export reaches the caller.
	/// </summary>
	internal static unsafe COMMAND.EQEND_ ExecuteImageBatchExport(ACAD_COMMAND.AcadCommandAppFileExportImageBatch* command) {
	    _CmdSaveAsImageBatch();
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetImageBatchExportQuery(ACAD_COMMAND.AcadCommandAppFileExportImageBatch* command) {
	    return null;
	}
	internal static unsafe void ReleaseIzStorage(NativeLayouts.NativeBlock24_108* storage) {
	    // Forwards the storage unchanged to jhk.
	    jhk(storage);
	}
	internal static unsafe void ReleaseIxStorage(NativeLayouts.ix* storage) {
	    // jhl also receives stored node addresses from FreeJdNodeIfAllocated. Here it is given the
	    // holder's own address.
	    jhl(storage);
	}
	internal static unsafe void DestroyMvDocRange(ACAD_MV.AcadMVDoc** _First, ACAD_MV.AcadMVDoc** _Last, NativeLayouts.jc* _Al) {
	}
	internal static unsafe void DestroyPropertyRange(PSET.Property** _First, PSET.Property** _Last, NativeLayouts.jb* _Al) {
	}
	/// <summary>
	/// The first 8 bytes of node are read as an address, and jhl is called only when that address
	/// is nonzero.
	/// </summary>
	internal static unsafe void FreeJdNodeIfAllocated(NativeLayouts.Native8Record008* node) {
	    ulong address = *(ulong*)node; 
	    if (address != 0ul) {
	        jhl(address);
	    }
	}
	/// <summary>
	/// Returns the fixed ceiling ulong.MaxValue / 8 (2305843009213693951) whatever the container
	/// holds.
	/// </summary>
	internal static unsafe ulong MaxIxCount(NativeLayouts.ix* container) {
	    return 2305843009213693951UL;
	}
	internal static unsafe PSET.Property** AllocatePropertyPointers(NativeLayouts.jb* allocator, ulong _Count) {
	    if (_Count > 2305843009213693951ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 8ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (PSET.Property**)(memory);
	}
	internal static unsafe COMMAND.Query* GetExportObjQuery(ACAD_COMMAND.AcadCommandAppFileExportOBJ* command) {
	    return null;
	}
	internal static unsafe COMMAND.Query* GetExportStlQuery(ACAD_COMMAND.AcadCommandAppFileExportSTL* command) {
	    return null;
	}
	internal static unsafe COMMAND.Query* GetHelpQuery(ACAD_COMMAND.AcadCommandAppFileHelp* command) {
	    return null;
	}
	/// <summary>
	/// Passes the command to jjj and reports EQEND_0 regardless of what jjj does.
	/// </summary>
	internal static unsafe COMMAND.EQEND_ ExecuteFileImport(ACAD_COMMAND.AcadCommandAppFileImport* command) {
	    jjj(command);
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetFileImportQuery(ACAD_COMMAND.AcadCommandAppFileImport* command) {
	    return null;
	}
	internal static unsafe COMMAND.Query* GetFileSaveQuery(ACAD_COMMAND.AcadCommandAppFileSave* command) {
	    return null;
	}
	/// <summary>
	/// Passes the command to jnc and returns EQEND_0.
	/// </summary>
	internal static unsafe COMMAND.EQEND_ ExecuteTestAll(ACAD_COMMAND.AcadCommandAppUnitTestTestAll* command) {
	    jnc(command);
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetTestAllQuery(ACAD_COMMAND.AcadCommandAppUnitTestTestAll* command) {
	    return null;
	}
	internal static unsafe void ReleaseAboutDialog(ACAD_DLG.DlgAcadAbout* dialog) {
	    // The dialog is viewed as DlgAcadA before mru receives it.
	    mru((ACAD_DLG.DlgAcadA*)dialog);
	}
	internal static unsafe COMMAND.Query* GetVersionInfoQuery(ACAD_COMMAND.AcadCommandAppManageVersionInfo* command) {
	    return null;
	}
	/// <summary>
	/// The frame is obtained from ozp at each call and cast to MFCMainFrameMDI, then passed to qii.
	/// The arrangement therefore acts on whatever frame ozp returns at that moment, not on anything
	/// taken from the command.
	/// </summary>
	internal static unsafe COMMAND.EQEND_ ExecuteWindowCascade(ACAD_COMMAND.AcadCommandAppWindowCascade* command) {
	    qii((MFC.MFCMainFrameMDI*)ozp());
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetWindowCascadeQuery(ACAD_COMMAND.AcadCommandAppWindowCascade* command) {
	    return null;
	}
	/// <summary>
	/// Same pattern as ExecuteWindowCascade, but the frame returned by ozp goes to qij.
	/// </summary>
	internal static unsafe COMMAND.EQEND_ ExecuteWindowTileHorizontal(ACAD_COMMAND.AcadCommandAppWindowTileHorz* command) {
	    qij((MFC.MFCMainFrameMDI*)ozp());
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetWindowTileHorizontalQuery(ACAD_COMMAND.AcadCommandAppWindowTileHorz* command) {
	    return null;
	}
	/// <summary>
	/// Same pattern as ExecuteWindowCascade, but the frame returned by ozp goes to qik.
	/// </summary>
	internal static unsafe COMMAND.EQEND_ ExecuteWindowTileVertical(ACAD_COMMAND.AcadCommandAppWindowTileVert* command) {
	    qik((MFC.MFCMainFrameMDI*)ozp());
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetWindowTileVerticalQuery(ACAD_COMMAND.AcadCommandAppWindowTileVert* command) {
	    return null;
	}
	internal static unsafe void ReleaseKlStorage(NativeLayouts.NativeBlock16_089* storage) {
	    // Reinterprets the storage as Native16Record050 and forwards it to ReleaseKsStorage, so
	    // the release ends in jpz.
	    ReleaseKsStorage((NativeLayouts.Native16Record050*)storage);
	}
	internal static unsafe COMMAND.EQEND_ ExecuteCollisionDetection(ACAD_COMMAND.AcadCommandCollisionDetection* command) {
	    // Runs _CmdCollisionDetection and reports EQEND_0.
	    _CmdCollisionDetection();
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetCollisionDetectionQuery(ACAD_COMMAND.AcadCommandCollisionDetection* command) {
	    return null;
	}
	internal static unsafe void ReleaseKoStorage(NativeLayouts.ko* storage) {
	    // jpo is the same routine FreeLgNodeIfAllocated calls with a stored node address.
	    jpo(storage);
	}
	internal static unsafe void ReleaseKsStorage(NativeLayouts.Native16Record050* storage) {
	    // One address is passed under two views: NativeBlock74, the list type that InitLhFromNode
	    // takes, and kw, the allocator type that AllocateLbNodes takes.
	    jpz((NativeLayouts.NativeBlock74*)storage, (NativeLayouts.kw*)storage);
	}
	internal static unsafe void ReleaseKkStorage(NativeLayouts.kk* storage) {
	    // jpq also frees stored node addresses in FreeLfNodeIfAllocated.
	    jpq(storage);
	}
	internal static unsafe void ReleaseKnStorage(NativeLayouts.kn* storage) {
	    // jpr also frees stored node addresses in FreeLeNodeIfAllocated.
	    jpr(storage);
	}
	internal static unsafe void ReleaseKpStorage(NativeLayouts.kp* storage) {
	    // jps also frees stored node addresses in FreeLdNodeIfAllocated.
	    jps(storage);
	}
	/// <summary>
	/// As in AssignFgFromStorage, jqi reads the storage through its kw view first, and its result
	/// then replaces the first 8 bytes.
	/// </summary>
	internal static unsafe void AssignKsFromStorage(NativeLayouts.Native16Record050* storage) {
	    *(long*)storage = jqi((NativeLayouts.kw*)storage);
	}
	internal static unsafe void DestroyGridRecRange(ACAD_FACADE.GridRec** _First, ACAD_FACADE.GridRec** _Last, NativeLayouts.kz* _Al) {
	}
	internal static unsafe void FreeLdNodeIfAllocated(NativeLayouts.Native8Record019* node) {
	    // A zero first word means nothing is held, so jps is skipped.
	    ulong address = *(ulong*)node; 
	    if (address != 0ul) {
	        jps(address);
	    }
	}
	internal static unsafe void FreeLeNodeIfAllocated(NativeLayouts.le* node) {
	    // Same zero test as the other Free...IfAllocated methods, and only a nonzero address
	    // reaches jpr.
	    ulong address = *(ulong*)node; 
	    if (address != 0ul) {
	        jpr(address);
	    }
	}
	internal static unsafe void FreeLfNodeIfAllocated(NativeLayouts.lf* node) {
	    // A nonzero stored address is released with jpq, and zero is left alone.
	    ulong address = *(ulong*)node; 
	    if (address != 0ul) {
	        jpq(address);
	    }
	}
	internal static unsafe void FreeLgNodeIfAllocated(NativeLayouts.Native8Record022* node) {
	    // A nonzero stored address is released with jpo, and zero is left alone.
	    ulong address = *(ulong*)node; 
	    if (address != 0ul) {
	        jpo(address);
	    }
	}
	/// <summary>
	/// Stores the _Pnode address as the iterator's value. Native40Record125 nodes come from
	/// AllocateLbNodes at 40 bytes each.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock51* InitLhFromNode(NativeLayouts.NativeBlock51* iterator, NativeLayouts.Native40Record125* _Pnode, NativeLayouts.NativeBlock74* _Plist) {
	    *(long*)iterator = (long)_Pnode; 
	    return iterator;
	}
	internal static unsafe NativeLayouts.Native40Record125* AllocateLbNodes(NativeLayouts.kw* allocator, ulong _Count) {
	    // The limit is ulong.MaxValue / 40 rounded down (461168601842738790), matching MaxKsCount.
	    // For example, 103 nodes take 4120 bytes, which routes the request to AllocateLargeBlock.
	    if (_Count > 461168601842738790ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 40ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (NativeLayouts.Native40Record125*)(memory);
	}
	/// <summary>
	/// Returns ulong.MaxValue / 8 as a fixed ceiling whatever the container holds.
	/// </summary>
	internal static unsafe ulong MaxKoCount(NativeLayouts.ko* container) {
	    return 2305843009213693951UL;
	}
	internal static unsafe ulong MaxKkCount(NativeLayouts.kk* container) {
	    // Returns ulong.MaxValue / 24 rounded down (768614336404564650), the same limit used by
	    // the 24-byte allocators AllocateCollisions and AllocateIxNodes.
	    return 768614336404564650UL;
	}
	internal static unsafe ulong MaxKnCount(NativeLayouts.kn* container) {
	    // Returns ulong.MaxValue / 8 as a fixed ceiling.
	    return 2305843009213693951UL;
	}
	internal static unsafe ulong MaxKpCount(NativeLayouts.kp* container) {
	    // Returns ulong.MaxValue / 16 as a fixed ceiling.
	    return 1152921504606846975UL;
	}
	internal static unsafe void DestroyKtAtlObject(NativeLayouts.Record16Part42* storage) {
	    // Record16Part42 values are the elements that AllocateKtNodes returns. Each is released
	    // through qey under the ATL.ay view.
	    qey((ATL.ay*)storage);
	}
	internal static unsafe void FreeLjNodeIfAllocated(NativeLayouts.Native8Record010* node) {
	    // Reads the node's first 8 bytes as an address, and ixt is called only when it is nonzero.
	    ulong address = *(ulong*)node; 
	    if (address != 0ul) {
	        ixt(address);
	    }
	}
	internal static unsafe void ReleaseLmStorage(NativeLayouts.NativeBlock13* storage) {
	    // ReleaseLoStorage reaches the same jsa call through the ln view, so two different storage
	    // types share one release routine.
	    jsa((NativeLayouts.ln*)storage);
	}
	internal static unsafe NativeLayouts.NativeBlock8_027* AllocateKqNodes(NativeLayouts.kr* allocator, ulong _Count) {
	    if (_Count > 2305843009213693951ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 8ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (NativeLayouts.NativeBlock8_027*)(memory);
	}
	internal static unsafe Collision* AllocateCollisions(NativeLayouts.ky* allocator, ulong _Count) {
	    // The limit is ulong.MaxValue / 24 rounded down (768614336404564650), so count * 24 stays
	    // within a ulong. Up to 170 elements (4080 bytes) use @new, and 171 or more use
	    // AllocateLargeBlock.
	    if (_Count > 768614336404564650ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 24ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (Collision*)(memory);
	}
	/// <summary>
	/// Allocates a GridRec pointer array at 8 bytes per slot. A zero count yields null without any
	/// allocation call.
	/// </summary>
	internal static unsafe ACAD_FACADE.GridRec** AllocateGridRecPointers(NativeLayouts.kz* allocator, ulong _Count) {
	    if (_Count > 2305843009213693951ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 8ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (ACAD_FACADE.GridRec**)(memory);
	}
	internal static unsafe NativeLayouts.Record16Part42* AllocateKtNodes(NativeLayouts.ku* allocator, ulong _Count) {
	    if (_Count > 1152921504606846975ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 16ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (NativeLayouts.Record16Part42*)(memory);
	}
	internal static unsafe void ReleaseLoStorage(NativeLayouts.NativeBlock32* storage) {
	    // Shares jsa with ReleaseLmStorage after the same cast to ln.
	    jsa((NativeLayouts.ln*)storage);
	}
	/// <summary>
	/// MaxMuCount returns the same ceiling, since its nodes from AllocateMvNodes are also 40 bytes.
	/// </summary>
	internal static unsafe ulong MaxKsCount(NativeLayouts.Native16Record050* container) {
	    return 461168601842738790UL;
	}
	/// <summary>
	/// Returns ulong.MaxValue / 8 as a fixed ceiling.
	/// </summary>
	internal static unsafe ulong MaxFtCount(NativeLayouts.ft* container) {
	    return 2305843009213693951UL;
	}
	/// <summary>
	/// Allocates an array of Instance pointers, 8 bytes each. InitFnFromInstances can then wrap
	/// positions in that array as iterators.
	/// </summary>
	internal static unsafe STPIF.Instance** AllocateInstancePointers(NativeLayouts.gh* allocator, ulong _Count) {
	    if (_Count > 2305843009213693951ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 8ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (STPIF.Instance**)(memory);
	}
	internal static unsafe COMMAND.Query* GetHotSpotQuery(ACAD_COMMAND.AcadCommandDebugHotSpot* command) {
	    return null;
	}
	internal static unsafe void ReleaseLuStorage(NativeLayouts.FixedBlock17* storage) {
	    // Forwards the storage unchanged to jsz.
	    jsz(storage);
	}
	internal static unsafe COMMAND.EQEND_ ExecuteShowInfoAbout3DMeshes(ACAD_COMMAND.AcadCommandDebugShowInforAbout3DMeshes* command) {
	    // Runs _CmdShowInforAbout3DMeshes and reports EQEND_0.
	    _CmdShowInforAbout3DMeshes();
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetShowInfoAbout3DMeshesQuery(ACAD_COMMAND.AcadCommandDebugShowInforAbout3DMeshes* command) {
	    return null;
	}
	internal static unsafe void ReleaseLwStorage(NativeLayouts.lw* storage) {
	    // Forwards to jtk.
	    jtk(storage);
	}
	internal static unsafe void ReleaseLyStorage(NativeLayouts.ly* storage) {
	    // Forwards to jtl.
	    jtl(storage);
	}
	internal static unsafe void DestroyUlongRange(ulong* _First, ulong* _Last, NativeLayouts.ma* _Al) {
	}
	/// <summary>
	/// Returns ulong.MaxValue / 24 rounded down, the same limit AllocateIxNodes applies to its
	/// 24-byte elements.
	/// </summary>
	internal static unsafe ulong MaxLwCount(NativeLayouts.lw* container) {
	    return 768614336404564650UL;
	}
	internal static unsafe ulong MaxLyCount(NativeLayouts.ly* container) {
	    // Returns ulong.MaxValue / 8 as a fixed ceiling.
	    return 2305843009213693951UL;
	}
	internal static unsafe NativeLayouts.ix* AllocateIxNodes(NativeLayouts.lz* allocator, ulong _Count) {
	    if (_Count > 768614336404564650ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 24ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (NativeLayouts.ix*)(memory);
	}
	/// <summary>
	/// 8 bytes per ulong, so 512 values (4096 bytes) is the first count served by
	/// AllocateLargeBlock. A count of zero returns null.
	/// </summary>
	internal static unsafe ulong* AllocateUlongs(NativeLayouts.ma* allocator, ulong _Count) {
	    if (_Count > 2305843009213693951ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 8ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (ulong*)(memory);
	}
	internal static unsafe COMMAND.Query* GetIfcFindEntityQuery(ACAD_COMMAND.AcadCommandIfcFindEntity* command) {
	    return null;
	}
	internal static unsafe void ReleaseMdStorage(NativeLayouts.FixedBlock19* storage) {
	    // Forwards the storage unchanged to jvb.
	    jvb(storage);
	}
	/// <summary>
	/// Returns null. Each Get...Point method in this class does the same, so none of these commands
	/// supplies a point through this path.
	/// </summary>
	internal static unsafe GE3D.Point3d* GetIfcCreateBeamPoint(ACAD_COMMAND.AcadCommandIfcCreateBeam* command) {
	    return null;
	}
	internal static unsafe GE3D.Point3d* GetIfcCreateColumnPoint(ACAD_COMMAND.AcadCommandIfcCreateColumn* command) {
	    return null;
	}
	internal static unsafe GE3D.Point3d* GetIfcCreateFootingPoint(ACAD_COMMAND.AcadCommandIfcCreateFooting* command) {
	    return null;
	}
	internal static unsafe void ReleaseMrStorage(NativeLayouts.NativeBlock16_090* storage) {
	    // Reinterprets the storage as Native16Record051 and forwards it to ReleaseMuStorage,
	    // ending in jyv.
	    ReleaseMuStorage((NativeLayouts.Native16Record051*)storage);
	}
	internal static unsafe void ReleaseMuStorage(NativeLayouts.Native16Record051* storage) {
	    // Passes one address as both NativeBlock75 and mx. mx is the allocator type that
	    // AllocateMvNodes takes.
	    jyv((NativeLayouts.NativeBlock75*)storage, (NativeLayouts.mx*)storage);
	}
	/// <summary>
	/// jyy reads the storage through its mx view before its result overwrites the first 8 bytes.
	/// </summary>
	internal static unsafe void AssignMuFromStorage(NativeLayouts.Native16Record051* storage) {
	    *(long*)storage = jyy((NativeLayouts.mx*)storage);
	}
	internal static unsafe NativeLayouts.Native40Record126* AllocateMvNodes(NativeLayouts.mx* allocator, ulong _Count) {
	    if (_Count > 461168601842738790ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 40ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (NativeLayouts.Native40Record126*)(memory);
	}
	internal static unsafe void ReleaseNdStorage(NativeLayouts.NativeBlock14* storage) {
	    // ReleaseNfStorage uses the same jzl call through the ne view, so both storage types share
	    // one release routine.
	    jzl((NativeLayouts.ne*)storage);
	}
	internal static unsafe void ReleaseNfStorage(NativeLayouts.NativeBlock33* storage) {
	    jzl((NativeLayouts.ne*)storage);
	}
	/// <summary>
	/// Returns ulong.MaxValue / 40, the same limit that AllocateMvNodes checks.
	/// </summary>
	internal static unsafe ulong MaxMuCount(NativeLayouts.Native16Record051* container) {
	    return 461168601842738790UL;
	}
	internal static unsafe double* AllocateDoubles(NativeLayouts.na* allocator, ulong _Count) {
	    if (_Count > 2305843009213693951ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 8ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (double*)(memory);
	}
	/// <summary>
	/// Returns ulong.MaxValue / 8 as a fixed ceiling.
	/// </summary>
	internal static unsafe ulong MaxMqCount(NativeLayouts.FixedBlock25* container) {
	    return 2305843009213693951UL;
	}
	internal static unsafe void DestroyDoubleRange(double* _First, double* _Last, NativeLayouts.na* _Al) {
	}
	internal static unsafe void ReleaseMqStorage(NativeLayouts.FixedBlock25* storage) {
	    // Forwards the storage unchanged to kae.
	    kae(storage);
	}
	internal static unsafe GE3D.Point3d* GetIfcCreateSlabPoint(ACAD_COMMAND.AcadCommandIfcCreateSlab* command) {
	    return null;
	}
	internal static unsafe GE3D.Point3d* GetIfcCreateWallPoint(ACAD_COMMAND.AcadCommandIfcCreateWall* command) {
	    return null;
	}
	/// <summary>
	/// Runs eight calls, kbk through kbr, in the order listed. None takes an argument, and no
	/// result is checked, so a failure in one is not detected here.
	/// </summary>
	internal static void RegisterCommandGroupK() {
	    kbk();
	    kbl();
	    kbm();
	    kbn();
	    kbo();
	    kbp();
	    kbq();
	    kbr();
	}
	internal static unsafe COMMAND.Query* GetIfcDeleteUnitTestQuery(ACAD_COMMAND.AcadCommandIfcModifyDeleteUnitTest* command) {
	    return null;
	}
	internal static unsafe void ReleaseEgStorage(NativeLayouts.eg* storage) {
	    // Forwards to kcf.
	    kcf(storage);
	}
	internal static unsafe void DestroyObjectRange(ABSTRUCT.OBJECT** _First, ABSTRUCT.OBJECT** _Last, NativeLayouts.ni* _Al) {
	}
	internal static unsafe void ReleaseNkStorage(NativeLayouts.FixedBlock18* storage) {
	    // Forwards to kcr.
	    kcr(storage);
	}
	/// <summary>
	/// Wraps a position in an array of Entity pointers by storing _Parg as the iterator's only
	/// value.
	/// </summary>
	internal static unsafe NativeLayouts.Record8Part18* InitNmFromEntities(NativeLayouts.Record8Part18* iterator, STPIF.Entity** _Parg, NativeLayouts._Container_base0* _Pvector) {
	    *(long*)iterator = (long)_Parg; 
	    return iterator;
	}
	internal static unsafe COMMAND.EQEND_ ExecuteIfcExplore(ACAD_COMMAND.AcadCommandIfcExplore* command) {
	    // Runs _CmdIFCExplore and reports EQEND_0.
	    _CmdIFCExplore();
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetIfcExploreQuery(ACAD_COMMAND.AcadCommandIfcExplore* command) {
	    return null;
	}
	internal static unsafe COMMAND.EQEND_ ExecuteIfcHeaders(ACAD_COMMAND.AcadCommandIfcHeaders* command) {
	    // Runs _CmdIfcHeaders and reports EQEND_0.
	    _CmdIfcHeaders();
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetIfcHeadersQuery(ACAD_COMMAND.AcadCommandIfcHeaders* command) {
	    return null;
	}
	internal static unsafe COMMAND.Query* GetAppLoadQuery(ACAD_COMMAND.AcadCommandAppManageAppLoad* command) {
	    return null;
	}
	internal static unsafe COMMAND.Query* GetCommandListQuery(ACAD_COMMAND.AcadCommandAppManageCmdList* command) {
	    return null;
	}
	internal static unsafe void ReleaseNpStorage(NativeLayouts.NativeBlock24_133* storage) {
	    // Forwards to keh.
	    keh(storage);
	}
	internal static unsafe COMMAND.Query* GetLicenseManagerQuery(ACAD_COMMAND.AcadCommandAppManageLicenseMan* command) {
	    return null;
	}
	internal static unsafe COMMAND.Query* GetLicenseRegisterQuery(ACAD_COMMAND.AcadCommandAppManageLicenseReg* command) {
	    return null;
	}
	/// <summary>
	/// Record16Part38 values come from AllocateNxNodes and are also the elements that SortThreeNx
	/// orders. Each is released through qey.
	/// </summary>
	internal static unsafe void DestroyNxAtlObject(NativeLayouts.Record16Part38* storage) {
	    qey((ATL.ay*)storage);
	}
	internal static unsafe COMMAND.Query* GetOptionsQuery(ACAD_COMMAND.AcadCommandAppManageOption* command) {
	    return null;
	}
	internal static unsafe void ReleaseNzStorage(NativeLayouts.NativeBlock24_132* storage) {
	    // Forwards to kfs.
	    kfs(storage);
	}
	internal static unsafe void ReleaseObStorage(NativeLayouts.FixedBlock30* storage) {
	    // Forwards to kft.
	    kft(storage);
	}
	internal static unsafe void ReleaseOgStorage(NativeLayouts.FixedBlock24* storage) {
	    // Forwards to kfu.
	    kfu(storage);
	}
	internal static unsafe void DestroyXmlElementRange(XMLIF.Element** _First, XMLIF.Element** _Last, NativeLayouts.oh* _Al) {
	}
	/// <summary>
	/// Returns ulong.MaxValue / 16 as a fixed ceiling.
	/// </summary>
	internal static unsafe ulong MaxObCount(NativeLayouts.FixedBlock30* container) {
	    return 1152921504606846975UL;
	}
	/// <summary>
	/// Returns ulong.MaxValue / 8 as a fixed ceiling.
	/// </summary>
	internal static unsafe ulong MaxOgCount(NativeLayouts.FixedBlock24* container) {
	    return 2305843009213693951UL;
	}
	/// <summary>
	/// The limit is ulong.MaxValue / 16 rounded down, so count * 16 stays within a ulong. The first
	/// count routed to AllocateLargeBlock is 256, which is exactly 4096 bytes.
	/// </summary>
	internal static unsafe NativeLayouts.Record16Part38* AllocateNxNodes(NativeLayouts.oi* allocator, ulong _Count) {
	    if (_Count > 1152921504606846975ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 16ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (NativeLayouts.Record16Part38*)(memory);
	}
	/// <summary>
	/// Allocates an array of XML Element pointers at 8 bytes per slot, with the same null result
	/// for a zero count as the other allocators.
	/// </summary>
	internal static unsafe XMLIF.Element** AllocateXmlElements(NativeLayouts.oh* allocator, ulong _Count) {
	    if (_Count > 2305843009213693951ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 8ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (XMLIF.Element**)(memory);
	}
	/// <summary>
	/// Orders three elements in place so that afterwards _First, _Mid and _Last are ascending. A
	/// qfk result below zero counts as "sorts before", and khl swaps two elements. Example with 3,
	/// 1, 2: the first test swaps to 1, 3, 2; the second swaps to 1, 2, 3; and the inner test finds
	/// 2 not before 1, so nothing more moves.
	/// </summary>
	internal static unsafe void SortThreeNx(NativeLayouts.Record16Part38* _First, NativeLayouts.Record16Part38* _Mid, NativeLayouts.Record16Part38* _Last, UTIL.nr _Pred) {
	    // The first step puts the smaller of the first two elements at _First.
	    if (qfk((ATL.ay*)_Mid, qex((ATL.dt*)_First)) < 0) {
	        khl(_Mid, _First);
	    }
	    // If _Last sorts before _Mid, the two are swapped. The new _Mid may then sort before
	    // _First, so that pair is compared again.
	    if (qfk((ATL.ay*)_Last, qex((ATL.dt*)_Mid)) < 0) {
	        khl(_Last, _Mid);
	        if (qfk((ATL.ay*)_Mid, qex((ATL.dt*)_First)) < 0) {
	            khl(_Mid, _First);
	        }
	    }
	}
	internal static unsafe void ReleaseOpStorage(NativeLayouts.op* storage) {
	    // Forwards to khu.
	    khu(storage);
	}
	internal static unsafe COMMAND.Query* GetVarListQuery(ACAD_COMMAND.AcadCommandAppManageVarList* command) {
	    return null;
	}
	internal static unsafe NativeLayouts.Native48Record130* AllocateOwNodes(NativeLayouts.oz* allocator, ulong _Count) {
	    if (_Count > 384307168202282325ul) {
	        ThrowAllocationTooLarge();
	    }
	    ulong bytes = _Count * 48ul;
	    void* memory;
	    if (bytes == 0ul) {
	        memory = null;
	    }
	    else if (bytes >= 4096ul) {
	        memory = AllocateLargeBlock(bytes);
	    }
	    else {
	        memory = @new(bytes);
	    }
	    return (NativeLayouts.Native48Record130*)(memory);
	}
	/// <summary>
	/// Reads the 64-bit value at the start of the container as head, then calls kih with the
	/// container viewed as its oz allocator, that head and value. kih's node pointer is returned
	/// unchanged.
	/// </summary>
	internal static unsafe NativeLayouts.Native48Record130* InitOwFromNode(NativeLayouts.Native16Record032* container, NativeLayouts.Record16Part30* value) {
	    long head = *(long*)container;
	    return kih((NativeLayouts.oz*)container, head, value);
	}
	internal static unsafe void DestroyOtAtlObject(NativeLayouts.Record16Part30* storage) {
	    qey((ATL.ay*)storage);
	}
	/// <summary>
	/// Returns the same address under the oz view. No memory is touched, so the result is valid
	/// only as long as the container is.
	/// </summary>
	internal static unsafe NativeLayouts.oz* CastToOz(NativeLayouts.Native16Record032* container) {
	    return (NativeLayouts.oz*)container;
	}
	internal static unsafe void ReleaseOvStorage(NativeLayouts.Native16Record032* storage) {
	    // One address is passed as both NativeBlock79 and oz. oz is the allocator type that
	    // AllocateOwNodes takes.
	    kiq((NativeLayouts.NativeBlock79*)storage, (NativeLayouts.oz*)storage);
	}
	internal static unsafe void ReleaseOyStorage(NativeLayouts.Record16Part14* storage) {
	    // Reinterprets the storage as Native16Record032 and forwards it to ReleaseOvStorage,
	    // ending in kiq.
	    ReleaseOvStorage((NativeLayouts.Native16Record032*)storage);
	}
	internal static unsafe void ReleasePdStorage(NativeLayouts.FixedBlock01* storage) {
	    // Forwards to kjf.
	    kjf(storage);
	}
	internal static unsafe GE3D.Point3d* GetMeasureIdPoint(ACAD_COMMAND.AcadCommandMeasureID* command) {
	    return null;
	}
	internal static unsafe GE3D.Point3d* GetSelectRectPoint(ACAD_COMMAND.AcadCommandViewToolSelRectA* command) {
	    return null;
	}
	internal static unsafe void ReleasePuStorage(NativeLayouts.Record16Part25* storage) {
	    // Forwards through ReleaseQkStorage, which ends in knn.
	    ReleaseQkStorage((NativeLayouts.Native16Record037*)storage);
	}
	internal static unsafe void ReleasePwStorage(NativeLayouts.Record16Part13* storage) {
	    // Forwards to ResetContainer after a cast to Native16Record031.
	    ResetContainer((NativeLayouts.Native16Record031*)storage);
	}
	internal static unsafe void ReleasePxStorage(NativeLayouts.NativeBlock16_087* storage) {
	    // Forwards through ReleaseQfStorage, which ends in knm.
	    ReleaseQfStorage((NativeLayouts.Native16Record047*)storage);
	}
	internal static unsafe void ThrowExceptionAssert(EXCEPTION.ExceptionAssert* exception) {
	    // The exception is viewed as ExceptionA before qfj receives it.
	    qfj((EXCEPTION.ExceptionA*)exception);
	}
	internal static unsafe GE3D.Point3d* GetViewPortQuantityPoint(ACAD_COMMAND.AcadCommandViewPortQuantity* command) {
	    return null;
	}
	internal static unsafe COMMAND.EQEND_ ExecuteViewPortQuantity(ACAD_COMMAND.AcadCommandViewPortQuantity* command) {
	    // Runs _CmdQuantity and reports EQEND_0.
	    _CmdQuantity();
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetViewPortQuantityQuery(ACAD_COMMAND.AcadCommandViewPortQuantity* command) {
	    return null;
	}
	internal static unsafe GE3D.Point3d* GetSaveTakeOffPoint(ACAD_COMMAND.AcadCommandSaveTakeOffAllAsUnitTest* command) {
	    return null;
	}
	internal static unsafe COMMAND.EQEND_ ExecuteSaveTakeOffAllAsUnitTest(ACAD_COMMAND.AcadCommandSaveTakeOffAllAsUnitTest* command) {
	    // Runs _CmdSaveTakeOffAllAsUnitTest and reports EQEND_0.
	    _CmdSaveTakeOffAllAsUnitTest();
	    return COMMAND.EQEND_.EQEND_0;
	}
	internal static unsafe COMMAND.Query* GetSaveTakeOffQuery(ACAD_COMMAND.AcadCommandSaveTakeOffAllAsUnitTest* command) {
	    return null;
	}
	internal static unsafe void ReleaseQbStorage(NativeLayouts.FixedBlock02* storage) {
	    // Forwards to kmm.
	    kmm(storage);
	}
	internal static unsafe void ReleaseQfStorage(NativeLayouts.Native16Record047* storage) {
	    // One address is passed as both NativeBlock72 and ra, the same two-view pattern as
	    // ReleaseKsStorage.
	    knm((NativeLayouts.NativeBlock72*)storage, (NativeLayouts.ra*)storage);
	}
	internal static unsafe void ReleaseQkStorage(NativeLayouts.Native16Record037* storage) {
	    // One address is passed as both NativeBlock84 and rc.
	    knn((NativeLayouts.NativeBlock84*)storage, (NativeLayouts.rc*)storage);
	}
	/// <summary>
	/// Copies the first 8 bytes of source into target and returns target. Nothing past those 8
	/// bytes is copied.
	/// </summary>
	internal static unsafe NativeLayouts.Record8Part56* CopyPsToQn(NativeLayouts.FixedBlock42* source, NativeLayouts.Record8Part56* target) {
	    *(long*)target = *(long*)source; 
	    return target;
	}
	internal static unsafe void ReleasePsStorage(NativeLayouts.FixedBlock42* storage) {
	    // Forwards to kmw.
	    kmw(storage);
	}
	/// <summary>
	/// Copies the first 64-bit value of the ix record into target and returns target, like
	/// CopyIteratorValue.
	/// </summary>
	internal static unsafe NativeLayouts.Record8Part15* CopyIxToQm(NativeLayouts.ix* source, NativeLayouts.Record8Part15* target) {
	    *(long*)target = *(long*)source; 
	    return target;
	}
}
