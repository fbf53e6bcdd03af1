internal partial class Module1
{
    /// <summary>
    /// Every Allocate* wrapper in this class goes through this routine. It checks count against the
    /// caller's limit, multiplies by the element size, and picks one of two allocators by byte
    /// size. Each wrapper's maxCount is (2^64−1)/elementSize rounded down, so any count that passes
    /// the check cannot make the product wrap. For 8 bytes that limit is 2305843009213693951, for
    /// 32 bytes 576460752303423487, and for 48 bytes 384307168202282325.
    /// </summary>
    private static unsafe void* AllocateRaw(ulong count, ulong elementSize, ulong maxCount)
    {
        // The limit is checked on the count, before the multiply, so an oversized request is
        // caught before a byte total is formed. For 32-byte elements a count of 576460752303423488
        // is already over the limit.
        if (count > maxCount)
        {
            // ThrowAllocationTooLarge is called when the count exceeds the element limit. Execution
            // continues to the multiply only if ThrowAllocationTooLarge returns.
            ThrowAllocationTooLarge();
        }
        // Because count is at most maxCount, the product fits in 64 bits. For example, 3 entries
        // of 32 bytes give 96 bytes, which go to @new below.
        ulong bytes = count * elementSize;
        // A zero count yields zero bytes, and the method returns null without calling either
        // allocator. Callers therefore get null for empty requests.
        if (bytes == 0ul)
        {
            return null;
        }
        // Requests of 4096 bytes or more go through AllocateLargeBlock instead of @new. For 8-byte
        // pointers, that threshold is 512 elements. Memory from each path has to be released through the matching
        // path.
        if (bytes >= 4096ul)
        {
            // With 16-byte elements the switch happens at 256 entries (256 × 16 = 4096). 255
            // entries give 4080 bytes and still go to @new.
            return AllocateLargeBlock(bytes);
        }
        // Reached only for totals from 1 to 4095 bytes, since zero returned earlier.
        return @new(bytes);
    }

    internal static unsafe ACAD_TREE.TreeNodeViewGroupProfilesShapeIs** AllocateShapeIsArray(NativeLayouts.zl* allocator, ulong _Count)
    {
        // The allocator argument is never read, so the result depends only on _Count; 10 pointers
        // request 80 bytes from @new. Every Allocate*Array wrapper here follows this shape,
        // differing only in cast type, element size and limit.
        return (ACAD_TREE.TreeNodeViewGroupProfilesShapeIs**)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe ACAD_TREE.TreeNodeViewGroupProfilesCircles** AllocateCirclesArray(NativeLayouts.zm* allocator, ulong _Count)
    {
        return (ACAD_TREE.TreeNodeViewGroupProfilesCircles**)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe ACAD_TREE.TreeNodeViewGroupProfilesPipes** AllocatePipesArray(NativeLayouts.zn* allocator, ulong _Count)
    {
        return (ACAD_TREE.TreeNodeViewGroupProfilesPipes**)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe ACAD_TREE.TreeNodeViewGroupProfilesRectangles** AllocateRectanglesArray(NativeLayouts.zo* allocator, ulong _Count)
    {
        return (ACAD_TREE.TreeNodeViewGroupProfilesRectangles**)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe ACAD_TREE.TreeNodeViewGroupProfilesRectangularPipes** AllocateRectangularPipesArray(NativeLayouts.zp* allocator, ulong _Count)
    {
        return (ACAD_TREE.TreeNodeViewGroupProfilesRectangularPipes**)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe ulong MaxSizeShapeIs(NativeLayouts.yq* container)
    {
        // Returns the same count limit that AllocateRaw applies to 8-byte elements, whatever the
        // container holds.
        return 2305843009213693951ul;
    }

    internal static unsafe void ClearGuardRelease(NativeLayouts.ya._Clear_guard* guard)
    {
        // The guard's first 8 bytes are read as an address, and zero means there is nothing to
        // pass on, so mas is skipped. ReleaseSizedBuffer, ReleaseDocVector, ReleaseFileVector,
        // ReleaseSizedList, ReleaseAddBuildingList and the other ClearGuard* methods repeat this
        // read-test-call pattern with their own callee.
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            mas(target);
        }
    }

    internal static unsafe void ReleaseBuffer(NativeLayouts.aaa* container)
    {
        lwx((NativeLayouts.aaq*)container);
    }

    internal static unsafe ulong MaxSizeEntry32(NativeLayouts.Record16Part11* container)
    {
        // 576460752303423487 is (2^64−1)/32 rounded down. It is the same limit
        // AllocateEntry32Array passes to AllocateRaw for 32-byte elements.
        return 576460752303423487ul;
    }

    internal static unsafe NativeLayouts.bc* AllocateBytePointerArray(NativeLayouts.zy* allocator, ulong _Count)
    {
        return (NativeLayouts.bc*)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe void NoOpRelease(NativeLayouts.NativeBlock101* container)
    {
    }

    internal static unsafe NativeLayouts.aau* AllocateEntry32Array(NativeLayouts.aab* allocator, ulong _Count)
    {
        // With 32-byte elements, 128 or more entries reach 4096 bytes and go through
        // AllocateLargeBlock; 127 entries give 4064 bytes and stay on @new.
        return (NativeLayouts.aau*)AllocateRaw(_Count, 32ul, 576460752303423487ul);
    }

    internal static unsafe void ReleaseEntry32Array(NativeLayouts.Record16Part11* container)
    {
        // The container's first 8-byte field is read as an address and given to maq together with
        // the container. Only after maq returns is that same address handed to delete with size
        // 32. Swapping the two lines would give maq an address that delete has already received.
        maq((NativeLayouts.aab*)container, *(long*)container);
        delete((void*)(*(long*)container), 32ul);
    }

    internal static unsafe void ReleaseEntry32(NativeLayouts.Record16Part11* container)
    {
        // Plain forwarder, so ReleaseEntry32 and ReleaseEntry32Array run the same maq-then-delete
        // sequence.
        ReleaseEntry32Array(container);
    }

    internal static unsafe void ReleaseShapeIs(NativeLayouts.yq* container)
    {
        lxj(container);
    }

    internal static unsafe void ReleaseUnitBuffer(NativeLayouts.FixedBlock22* container)
    {
        lxs(container);
    }

    internal static unsafe UTIL.TreeNode** FindTreeNodePointer(UTIL.TreeNode** _First, UTIL.TreeNode** _Last, UTIL.TreeNode** _Val)
    {
        // The key is the pointer value stored at _Val, not the node it points to. Elements are
        // compared as raw 8-byte values, so two distinct nodes with equal content never match.
        long value = *(long*)_Val;
        // Scans the half-open range [_First, _Last) and returns a pointer to the first slot
        // holding the same address. As with std::find, _Last comes back when no slot matches, and
        // an empty range returns _Last at once.
        return (UTIL.TreeNode**)__std_find_trivial_8(_First, _Last, (ulong)value);
    }

    internal static unsafe void ReleaseBlock(NativeLayouts.FixedBlock29* container)
    {
        lyd(container);
    }

    internal static unsafe ulong MaxSizeBlock16(NativeLayouts.FixedBlock29* container)
    {
        // 1152921504606846975 is (2^64−1)/16 rounded down. It matches the limit that
        // AllocateBlock16Array and the other 16-byte wrappers pass to AllocateRaw.
        return 1152921504606846975ul;
    }

    internal static unsafe NativeLayouts.Record16Part37* AllocateBlock16Array(NativeLayouts.aay* allocator, ulong _Count)
    {
        return (NativeLayouts.Record16Part37*)AllocateRaw(_Count, 16ul, 1152921504606846975ul);
    }

    /// <summary>
    /// Orders three elements using at most three qfk comparisons. Each comparison tests one element
    /// against qex of another, and lze is applied to that pair only when qfk returns a negative
    /// value.
    /// </summary>
    internal static unsafe void SortThreeElements(NativeLayouts.Record16Part37* _First, NativeLayouts.Record16Part37* _Mid, NativeLayouts.Record16Part37* _Last, UTIL.bd _Pred)
    {
        if (qfk((ATL.ay*)_Mid, qex((ATL.dt*)_First)) < 0)
        {
            lze(_Mid, _First);
        }
        // This test compares _Last against _Mid as it stands after the first step, which may
        // already have changed it.
        if (qfk((ATL.ay*)_Last, qex((ATL.dt*)_Mid)) < 0)
        {
            lze(_Last, _Mid);
            // Once lze has changed _Mid, the value now there has not yet been compared with
            // _First, so that pair is tested again. When the test above is not negative, this
            // recheck is skipped and only two comparisons run.
            if (qfk((ATL.ay*)_Mid, qex((ATL.dt*)_First)) < 0)
            {
                lze(_Mid, _First);
            }
        }
    }

    internal static unsafe void ReleaseBlockElement(NativeLayouts.Record16Part37* element)
    {
        // This is the same qey call that ReleaseChangeSelectList makes on its container.
        qey((ATL.ay*)element);
    }

    internal static unsafe ulong MaxSizeUnit(NativeLayouts.FixedBlock22* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe UTIL.TreeNode** AllocateTreeNodePointerArray(NativeLayouts.wf* allocator, ulong _Count)
    {
        return (UTIL.TreeNode**)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    /// <summary>
    /// The body is empty, so neither the range nor _Al is touched. DeallocateTreeNodeInstArray,
    /// DeallocatePluginArray, DeallocateDocArray, DeallocateFileArray, DeallocateRangeArray and
    /// DeallocateDocPaneArray have the same empty form.
    /// </summary>
    internal static unsafe void DeallocateTreeNodePointerArray(UTIL.TreeNode** _First, UTIL.TreeNode** _Last, NativeLayouts.wf* _Al)
    {
    }

    internal static unsafe void ReleaseVector(NativeLayouts.NativeBlock24_113* container)
    {
        mae(container);
    }

    internal static unsafe ulong MaxSizeVector(NativeLayouts.NativeBlock24_113* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe ACAD_TREE.TreeNodeInst** AllocateTreeNodeInstArray(NativeLayouts.yp* allocator, ulong _Count)
    {
        return (ACAD_TREE.TreeNodeInst**)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe void ReleaseSizedBuffer(NativeLayouts.abf* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            // Calls the same mae as ReleaseVector, but only when the guard's stored address is
            // nonzero.
            mae(target);
        }
    }

    internal static unsafe void DeallocateTreeNodeInstArray(ACAD_TREE.TreeNodeInst** _First, ACAD_TREE.TreeNodeInst** _Last, NativeLayouts.yp* _Al)
    {
    }

    internal static unsafe void ReleasePluginList(NativeLayouts.abl* container)
    {
        mbm(container);
    }

    internal static unsafe NativeLayouts.Record8Part03* InitPluginIterator(NativeLayouts.Record8Part03* iterator, ACAD_PLUGIN.AcadPlugin** _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)iterator = (long)_Parg;
        return iterator;
    }

    internal static unsafe void DeallocatePluginArray(ACAD_PLUGIN.AcadPlugin** _First, ACAD_PLUGIN.AcadPlugin** _Last, NativeLayouts.abn* _Al)
    {
    }

    internal static unsafe void ReleasePluginVector(NativeLayouts.NativeBlock24_104* container)
    {
        mcf(container);
    }

    internal static unsafe ulong MaxSizePluginVector(NativeLayouts.NativeBlock24_104* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe ACAD_CORE.AcadCoreDoc** AllocateAcadCoreDocArray(NativeLayouts.abp* allocator, ulong _Count)
    {
        return (ACAD_CORE.AcadCoreDoc**)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe void ReleaseDocVector(NativeLayouts.abq* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            mcf(target);
        }
    }

    internal static unsafe void DeallocateDocArray(ACAD_CORE.AcadCoreDoc** _First, ACAD_CORE.AcadCoreDoc** _Last, NativeLayouts.abp* _Al)
    {
    }

    internal static unsafe void ReleaseFileList(NativeLayouts.abr* container)
    {
        mcv(container);
    }

    internal static unsafe void DeallocateFileArray(ACAD_CORE.AcadCoreDlgFile.FILE_* _First, ACAD_CORE.AcadCoreDlgFile.FILE_* _Last, NativeLayouts.abt* _Al)
    {
    }

    internal static unsafe void ReleaseFileVector(NativeLayouts.Native8Record012* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            mcv(target);
        }
    }

    internal static unsafe ulong MaxSizeFileList(NativeLayouts.abr* container)
    {
        // 4611686018427387903 is (2^64−1)/4 rounded down, the limit for the 4-byte FILE_ elements.
        return 4611686018427387903ul;
    }

    internal static unsafe ACAD_CORE.AcadCoreDlgFile.FILE_* AllocateFileArray(NativeLayouts.abt* allocator, ulong _Count)
    {
        // With 4-byte elements, 1024 or more entries reach 4096 bytes and go to
        // AllocateLargeBlock; 1023 entries give 4092 bytes and stay on @new.
        return (ACAD_CORE.AcadCoreDlgFile.FILE_*)AllocateRaw(_Count, 4ul, 4611686018427387903ul);
    }

    /// <summary>
    /// Returns without reading creator or text.
    /// </summary>
    internal static unsafe void SetVisualDataText(ACAD_CORE.AcadCoreVisualDataCreator.Imp* creator, char* text)
    {
    }

    internal static unsafe void ReleaseNodeList(NativeLayouts.FixedBlock09* container)
    {
        mfk(container);
    }

    internal static unsafe void ReleaseNodeSet(NativeLayouts.acp* container)
    {
        mfl(container);
    }

    internal static unsafe void ReleaseNodeMap(NativeLayouts.Record16Part10* container)
    {
        // The Map, MultiMap, HashSet, HashMap and HashMultiMap release methods each forward to
        // their own *Buckets method below.
        ReleaseMapBuckets(container);
    }

    internal static unsafe void ReleaseNodeMultiSet(NativeLayouts.acr* container)
    {
        mfo(container);
    }

    internal static unsafe void ReleaseNodeMultiMap(NativeLayouts.Record16Part06* container)
    {
        ReleaseMultiMapBuckets(container);
    }

    internal static unsafe void ReleaseNodeTree(NativeLayouts.act* container)
    {
        mfr(container);
    }

    internal static unsafe void ReleaseNodeHashSet(NativeLayouts.Record16Part07* container)
    {
        ReleaseHashSetBuckets(container);
    }

    internal static unsafe void ReleaseNodeHashTable(NativeLayouts.acw* container)
    {
        mfu(container);
    }

    internal static unsafe void ReleaseNodeHashMap(NativeLayouts.Record16Part08* container)
    {
        ReleaseHashMapBuckets(container);
    }

    internal static unsafe void ReleaseNodeHashMultiSet(NativeLayouts.acy* container)
    {
        mfx(container);
    }

    internal static unsafe void ReleaseNodeHashMultiMap(NativeLayouts.Record16Part09* container)
    {
        ReleaseHashMultiMapBuckets(container);
    }

    internal static unsafe void ReleaseMapBuckets(NativeLayouts.Record16Part10* container)
    {
        // This has the same shape as ReleaseEntry32Array: mhj first receives the container and its
        // stored address, then delete gets that address with size 32. The following four *Buckets
        // methods repeat this order with mhk, mhl, mhm and mhn.
        mhj((NativeLayouts.ade*)container, *(long*)container);
        delete((void*)(*(long*)container), 32ul);
    }

    internal static unsafe void ReleaseMultiMapBuckets(NativeLayouts.Record16Part06* container)
    {
        mhk((NativeLayouts.adq*)container, *(long*)container);
        delete((void*)(*(long*)container), 32ul);
    }

    internal static unsafe void ReleaseHashSetBuckets(NativeLayouts.Record16Part07* container)
    {
        mhl((NativeLayouts.ads*)container, *(long*)container);
        delete((void*)(*(long*)container), 32ul);
    }

    internal static unsafe void ReleaseHashMapBuckets(NativeLayouts.Record16Part08* container)
    {
        mhm((NativeLayouts.adu*)container, *(long*)container);
        delete((void*)(*(long*)container), 32ul);
    }

    internal static unsafe void ReleaseHashMultiMapBuckets(NativeLayouts.Record16Part09* container)
    {
        mhn((NativeLayouts.adw*)container, *(long*)container);
        delete((void*)(*(long*)container), 32ul);
    }

    internal static unsafe NativeLayouts.adm* InitNodeIterator(NativeLayouts.adm* iterator, NativeLayouts.adk* _Pnode, NativeLayouts.adl* _Plist)
    {
        *(long*)iterator = (long)_Pnode;
        return iterator;
    }

    internal static unsafe NativeLayouts.abw* AllocateNodeListArray(NativeLayouts.adn* allocator, ulong _Count)
    {
        return (NativeLayouts.abw*)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe NativeLayouts.abx* AllocateNodeSetArray(NativeLayouts.adp* allocator, ulong _Count)
    {
        return (NativeLayouts.abx*)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe NativeLayouts.aby* AllocateNodeMapArray(NativeLayouts.adr* allocator, ulong _Count)
    {
        return (NativeLayouts.aby*)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe NativeLayouts.abz* AllocateNodeMultiSetArray(NativeLayouts.adt* allocator, ulong _Count)
    {
        return (NativeLayouts.abz*)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe NativeLayouts.aca* AllocateNodeMultiMapArray(NativeLayouts.adv* allocator, ulong _Count)
    {
        return (NativeLayouts.aca*)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe NativeLayouts.adx* AllocateHashSetBucketArray(NativeLayouts.ade* allocator, ulong _Count)
    {
        // The bucket arrays use 32-byte elements, so 128 buckets already reach the 4096-byte
        // threshold.
        return (NativeLayouts.adx*)AllocateRaw(_Count, 32ul, 576460752303423487ul);
    }

    internal static unsafe NativeLayouts.ady* AllocateHashTableBucketArray(NativeLayouts.adq* allocator, ulong _Count)
    {
        return (NativeLayouts.ady*)AllocateRaw(_Count, 32ul, 576460752303423487ul);
    }

    internal static unsafe NativeLayouts.adk* AllocateHashMapBucketArray(NativeLayouts.ads* allocator, ulong _Count)
    {
        return (NativeLayouts.adk*)AllocateRaw(_Count, 32ul, 576460752303423487ul);
    }

    internal static unsafe NativeLayouts.adz* AllocateHashMultiSetBucketArray(NativeLayouts.adu* allocator, ulong _Count)
    {
        return (NativeLayouts.adz*)AllocateRaw(_Count, 32ul, 576460752303423487ul);
    }

    internal static unsafe NativeLayouts.aea* AllocateHashMultiMapBucketArray(NativeLayouts.adw* allocator, ulong _Count)
    {
        return (NativeLayouts.aea*)AllocateRaw(_Count, 32ul, 576460752303423487ul);
    }

    internal static unsafe ACAD_CORE.AcadCoreAuxIfcRep* CreateAuxIfcRep(STPIF.Instance* instance)
    {
        ACAD_CORE.AcadCoreAuxIfcRep* rep;
        // The 24 bytes are reserved before construction, and lhv then receives that memory
        // together with the instance.
        ACAD_CORE.AcadCoreAuxIfcRep* memory = (ACAD_CORE.AcadCoreAuxIfcRep*)@new(24ul);
        // constructed becomes true only after lhv returns. If lhv throws, the finally block sees
        // false and hands the 24 bytes to delete before the exception propagates.
        bool constructed = false;
        try
        {
            // When @new returns null, rep is null and constructed still becomes true, so nothing
            // is deleted. qqk then receives null as its object argument.
            rep = memory != null ? lhv(memory, instance) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 24ul);
            }
        }
        // qqk runs outside the try, only after construction has succeeded. The finally block
        // therefore never deletes an object that qqk has received.
        qqk(instance, (ABSTRUCT.OBJECT*)rep);
        return rep;
    }

    internal static unsafe void NoOpReleaseA(NativeLayouts.NativeBlock99* container)
    {
    }

    internal static unsafe void NoOpReleaseB(NativeLayouts.NativeBlock98* container)
    {
    }

    internal static unsafe void NoOpReleaseC(NativeLayouts.NativeBlock97* container)
    {
    }

    internal static unsafe void NoOpReleaseD(NativeLayouts.NativeBlock96* container)
    {
    }

    internal static unsafe void NoOpReleaseE(NativeLayouts.NativeBlock100* container)
    {
    }

    internal static unsafe void ReleaseSizedList(NativeLayouts.Native8Record028* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            jtl(target);
        }
    }

    internal static unsafe void ReleaseListWrapper(NativeLayouts.aev* container)
    {
        mid((NativeLayouts.aew*)container);
    }

    internal static unsafe ulong MaxSizeHashSetBucket(NativeLayouts.Record16Part07* container)
    {
        return 576460752303423487ul;
    }

    internal static unsafe void ClearGuardReleaseList(NativeLayouts.acl._Clear_guard* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            mik(target);
        }
    }

    internal static unsafe ulong MaxSizeNodeTree(NativeLayouts.act* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe NativeLayouts.aey* FindInstanceByKey(NativeLayouts.acj* table, NativeLayouts.aey* result, STPIF.Instance** _Keyval)
    {
        // The key is hashed once by mam, and mmy receives the table, the key and that hash. Its
        // result is written to result's first 8 bytes, and the same result pointer is returned.
        // FindInstanceByKeyAlt uses the same mam hash, so a given key hashes the same way for both
        // tables.
        ulong hash = mam(_Keyval);
        *(long*)result = mmy(table, _Keyval, hash);
        return result;
    }

    internal static unsafe NativeLayouts.aex* FindInstanceByKeyAlt(NativeLayouts.ack* table, NativeLayouts.aex* result, STPIF.Instance** _Keyval)
    {
        ulong hash = mam(_Keyval);
        *(long*)result = mmz(table, _Keyval, hash);
        return result;
    }

    internal static unsafe void ReleaseIteratorA(NativeLayouts.afc* iterator)
    {
        mjy((NativeLayouts.afd*)iterator);
    }

    internal static unsafe void ReleaseIteratorB(NativeLayouts.afe* iterator)
    {
        mjz((NativeLayouts.aff*)iterator);
    }

    internal static unsafe void ReleaseIteratorC(NativeLayouts.afg* iterator)
    {
        mka((NativeLayouts.afh*)iterator);
    }

    internal static unsafe void ReleaseIteratorD(NativeLayouts.afi* iterator)
    {
        mkb((NativeLayouts.afj*)iterator);
    }

    internal static unsafe ulong MaxSizeMapBuckets(NativeLayouts.Record16Part10* container)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong MaxSizeMultiMapBuckets(NativeLayouts.Record16Part06* container)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong MaxSizeHashMapBuckets(NativeLayouts.Record16Part08* container)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong MaxSizeHashMultiMapBuckets(NativeLayouts.Record16Part09* container)
    {
        return 576460752303423487ul;
    }

    internal static unsafe void ClearGuardReleaseNodeList(NativeLayouts.acj._Clear_guard* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            mkz(target);
        }
    }

    internal static unsafe void ClearGuardReleaseNodeSet(NativeLayouts.ack._Clear_guard* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            mky(target);
        }
    }

    internal static unsafe void ClearGuardReleaseNodeTree(NativeLayouts.acm._Clear_guard* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            mkx(target);
        }
    }

    internal static unsafe void ClearGuardReleaseNodeStack(NativeLayouts.acd._Clear_guard* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            mkw(target);
        }
    }

    internal static unsafe ulong MaxSizeNodeSet(NativeLayouts.acp* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe ulong MaxSizeNodeMultiSet(NativeLayouts.acr* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe ulong MaxSizeHashTable(NativeLayouts.acw* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe ulong MaxSizeHashMultiSet(NativeLayouts.acy* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe ulong MaxSizeBlock16Small(NativeLayouts.FixedBlock36* container)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe ulong MaxSizeBlock16Tiny(NativeLayouts.wt* container)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe NativeLayouts.NativeBlock16_011* AllocateBlock16SetArray(NativeLayouts.yh* allocator, ulong _Count)
    {
        return (NativeLayouts.NativeBlock16_011*)AllocateRaw(_Count, 16ul, 1152921504606846975ul);
    }

    internal static unsafe NativeLayouts.NativeBlock16_014* AllocateBlock16ListArray(NativeLayouts.xx* allocator, ulong _Count)
    {
        return (NativeLayouts.NativeBlock16_014*)AllocateRaw(_Count, 16ul, 1152921504606846975ul);
    }

    internal static unsafe void ReleaseRangeBuffer(NativeLayouts.FixedBlock37* container)
    {
        mnu(container);
    }

    internal static unsafe void DeallocateRangeArray(NativeLayouts.NativeBlock16_013* _First, NativeLayouts.NativeBlock16_013* _Last, NativeLayouts.afs* _Al)
    {
    }

    internal static unsafe ulong MaxSizeRangeBuffer(NativeLayouts.FixedBlock37* container)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe NativeLayouts.NativeBlock16_013* AllocateRangeArray(NativeLayouts.afs* allocator, ulong _Count)
    {
        return (NativeLayouts.NativeBlock16_013*)AllocateRaw(_Count, 16ul, 1152921504606846975ul);
    }

    internal static unsafe void ReleaseCheckListBox(CCheckListBox* listBox)
    {
        // In MFC, CCheckListBox derives from CListBox, so the cast passes the same object to qrx.
        qrx((CListBox*)listBox);
    }

    internal static unsafe void ReleaseTreeBase(NativeLayouts.Record16Part22* tree)
    {
        // This only changes the pointer type before forwarding. ReleaseTreeNodeBase then gives mpk
        // the same address twice, viewed as two different layouts.
        ReleaseTreeNodeBase((NativeLayouts.Native16Record042*)tree);
    }

    internal static unsafe void ReleaseTreeNodeBase(NativeLayouts.Native16Record042* tree)
    {
        mpk((NativeLayouts.NativeBlock89*)tree, (NativeLayouts.agi*)tree);
    }

    internal static unsafe void ReleaseTreeHead(NativeLayouts.agf* tree)
    {
        mpf(tree);
    }

    /// <summary>
    /// Overwrites the tree's first 8 bytes with the value mpn returns for that same tree. mpn
    /// therefore sees the tree before its first field is replaced.
    /// </summary>
    internal static unsafe void ResetTreeHead(NativeLayouts.Native16Record042* tree)
    {
        *(long*)tree = mpn((NativeLayouts.agi*)tree);
    }

    internal static unsafe NativeLayouts.NativeBlock6* AllocateTreeNodeArray(NativeLayouts.agi* allocator, ulong _Count)
    {
        // Uses 48-byte elements with limit 384307168202282325, which is (2^64−1)/48 rounded down.
        // 86 nodes come to 4128 bytes and go to AllocateLargeBlock, while 85 nodes (4080 bytes)
        // stay on @new.
        return (NativeLayouts.NativeBlock6*)AllocateRaw(_Count, 48ul, 384307168202282325ul);
    }

    internal static unsafe ulong MaxSizeTreeHead(NativeLayouts.agf* tree)
    {
        // This returns the 16-byte limit, whereas MaxSizeTreeNode returns the 48-byte limit that
        // AllocateTreeNodeArray uses.
        return 1152921504606846975ul;
    }

    internal static unsafe NativeLayouts.NativeBlock16_025* AllocateTreeBlockArray(NativeLayouts.agk* allocator, ulong _Count)
    {
        return (NativeLayouts.NativeBlock16_025*)AllocateRaw(_Count, 16ul, 1152921504606846975ul);
    }

    internal static unsafe void ReleaseTreeIterator(NativeLayouts.NativeBlock45* iterator)
    {
        mqg((NativeLayouts.ags*)iterator);
    }

    internal static unsafe ulong MaxSizeTreeNode(NativeLayouts.Native16Record042* tree)
    {
        return 384307168202282325ul;
    }

    internal static unsafe void ReleaseDialogBase(NativeLayouts.agx* dialog)
    {
        mri(dialog);
    }

    /// <summary>
    /// This getter returns qtd(), while every dialog-specific runtime-class getter below returns
    /// mrl().
    /// </summary>
    internal static unsafe CRuntimeClass* GetDialogRuntimeClass()
    {
        return qtd();
    }

    internal static unsafe void ReleaseDlgCommon(DLG.DlgCommon* dialog)
    {
        mrt((CDialogEx*)dialog);
    }

    /// <summary>
    /// The body is empty. DoDataExchangeAbout, DoDataExchangeDispDock and DoDataExchangeFindByLink
    /// delegate here, so they exchange no control data either.
    /// </summary>
    internal static unsafe void DoDataExchangeAcadA(ACAD_DLG.DlgAcadA* dialog, CDataExchange* pDX)
    {
    }

    internal static unsafe int OnCreateAcadA(ACAD_DLG.DlgAcadA* dialog)
    {
        // The method returns 1 after calling qsx, whatever qsx does.
        qsx((DLG.DlgCommon*)dialog);
        return 1;
    }

    internal static unsafe int PreTranslateAcadA(ACAD_DLG.DlgAcadA* dialog, tagMSG* pMsg)
    {
        // Returns qsw's value unchanged, with the dialog viewed as DlgCommon.
        return qsw((DLG.DlgCommon*)dialog, pMsg);
    }

    internal static unsafe AFX_MSGMAP* GetAboutMessageMap(ACAD_DLG.DlgAcadAbout* dialog)
    {
        return msc();
    }

    internal static unsafe void DoDataExchangeAbout(ACAD_DLG.DlgAcadAbout* dialog, CDataExchange* pDX)
    {
        DoDataExchangeAcadA((ACAD_DLG.DlgAcadA*)dialog, pDX);
    }

    internal static unsafe void ReleaseAboutDialog2(ACAD_DLG.DlgAcadAbout* dialog)
    {
        qte((CDialog*)dialog);
    }

    internal static unsafe CRuntimeClass* GetAboutRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetAddBuildingMessageMap(ACAD_DLG.DlgAcadAddBuilding* dialog)
    {
        return msm();
    }

    internal static unsafe void ReleaseAddBuildingList(NativeLayouts.Native8Record021* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            // Calls the same mpf as ReleaseTreeHead, here given the guard's stored address and
            // only when that address is nonzero.
            mpf(target);
        }
    }

    internal static unsafe CRuntimeClass* GetAddGridRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetAddGridMessageMap(ACAD_DLG.DlgAcadAddGrid* dialog)
    {
        return mtd();
    }

    internal static unsafe int OnInitAddGrid(ACAD_DLG.DlgAcadAddGrid* dialog)
    {
        // OnInitAddGrid, OnInitAddStorey and OnInitFindByProperty each return qtx's result for the
        // dialog viewed as CWnd, adding nothing of their own.
        return qtx((CWnd*)dialog);
    }

    internal static unsafe ulong MaxSizePluginList(NativeLayouts.abl* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe ACAD_PLUGIN.AcadPlugin** AllocatePluginArray(NativeLayouts.abn* allocator, ulong _Count)
    {
        return (ACAD_PLUGIN.AcadPlugin**)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe CRuntimeClass* GetAddInstanceRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetAddInstanceMessageMap(ACAD_DLG.DlgAcadAddInstance* dialog)
    {
        return mtv();
    }

    internal static unsafe void ReleaseAddInstanceDialog(ACAD_DLG.DlgAcadAddInstance* dialog)
    {
        // ReleaseAddInstanceDialog, ReleaseAddPlanDialog and ReleaseAddSectionDialog call qtz.
        // ReleaseAboutDialog2 and ReleaseFindByPropertyDialog call qte instead.
        qtz((CDialog*)dialog);
    }

    internal static unsafe CRuntimeClass* GetAddPlanRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetAddPlanMessageMap(ACAD_DLG.DlgAcadAddPlan* dialog)
    {
        return mui();
    }

    internal static unsafe void DoAddPlanAction(ACAD_DLG.DlgAcadAddPlan* dialog)
    {
        muo(dialog);
    }

    internal static unsafe void DoAddPlanActionAlt(ACAD_DLG.DlgAcadAddPlan* dialog)
    {
        // Identical to DoAddPlanAction: both call muo with the dialog and nothing else.
        muo(dialog);
    }

    internal static unsafe void ReleaseAddPlanDialog(ACAD_DLG.DlgAcadAddPlan* dialog)
    {
        qtz((CDialog*)dialog);
    }

    internal static unsafe CRuntimeClass* GetAddSectionRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetAddSectionMessageMap(ACAD_DLG.DlgAcadAddSection* dialog)
    {
        return mve();
    }

    internal static unsafe void ReleaseAddSectionDialog(ACAD_DLG.DlgAcadAddSection* dialog)
    {
        qtz((CDialog*)dialog);
    }

    internal static unsafe CRuntimeClass* GetAddSiteRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetAddSiteMessageMap(ACAD_DLG.DlgAcadAddSite* dialog)
    {
        return mvr();
    }

    internal static unsafe CRuntimeClass* GetAddStoreyRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetAddStoreyMessageMap(ACAD_DLG.DlgAcadAddStorey* dialog)
    {
        return mwb();
    }

    internal static unsafe int OnInitAddStorey(ACAD_DLG.DlgAcadAddStorey* dialog)
    {
        return qtx((CWnd*)dialog);
    }

    internal static unsafe CRuntimeClass* GetChangeSelectRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetChangeSelectMessageMap(ACAD_DLG.DlgAcadChangeSelectType* dialog)
    {
        return mwm();
    }

    internal static unsafe void ReleaseChangeSelectList(NativeLayouts.Record16Part41* container)
    {
        qey((ATL.ay*)container);
    }

    internal static unsafe void ReleaseChangeSelectVector(NativeLayouts.FixedBlock32* container)
    {
        mwy(container);
    }

    internal static unsafe CRuntimeClass* GetCollisionRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetCollisionMessageMap(ACAD_DLG.DlgAcadCollisionDetection* dialog)
    {
        return mxc();
    }

    internal static unsafe void EnableCollisionCheck(ACAD_DLG.DlgAcadCollisionDetection* dialog)
    {
        // The four Enable/Disable methods differ only in callee and flag. mxm and mxn each receive
        // true from the Enable methods and false from the Disable methods.
        mxm(dialog, true);
    }

    internal static unsafe void EnableCollisionCheckAlt(ACAD_DLG.DlgAcadCollisionDetection* dialog)
    {
        mxn(dialog, true);
    }

    internal static unsafe void DisableCollisionCheck(ACAD_DLG.DlgAcadCollisionDetection* dialog)
    {
        mxm(dialog, false);
    }

    internal static unsafe void DisableCollisionCheckAlt(ACAD_DLG.DlgAcadCollisionDetection* dialog)
    {
        mxn(dialog, false);
    }

    internal static unsafe void UpdateCollisionState(ACAD_DLG.DlgAcadCollisionDetection* dialog)
    {
        // All four Update/Refresh methods make this same single mxj call.
        mxj(dialog);
    }

    internal static unsafe void UpdateCollisionStateAlt(ACAD_DLG.DlgAcadCollisionDetection* dialog)
    {
        mxj(dialog);
    }

    internal static unsafe void RefreshCollisionState(ACAD_DLG.DlgAcadCollisionDetection* dialog)
    {
        mxj(dialog);
    }

    internal static unsafe void RefreshCollisionStateAlt(ACAD_DLG.DlgAcadCollisionDetection* dialog)
    {
        mxj(dialog);
    }

    internal static unsafe CRuntimeClass* GetDispDockRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetDispDockMessageMap(ACAD_DLG.DlgAcadDispDockPane* dialog)
    {
        return mye();
    }

    internal static unsafe void DoDataExchangeDispDock(ACAD_DLG.DlgAcadDispDockPane* dialog, CDataExchange* pDX)
    {
        DoDataExchangeAcadA((ACAD_DLG.DlgAcadA*)dialog, pDX);
    }

    internal static unsafe void ReleaseDocPaneList(NativeLayouts.NativeBlock24_107* container)
    {
        myp(container);
    }

    internal static unsafe void DeallocateDocPaneArray(ACAD_DLG.DocPaneData** _First, ACAD_DLG.DocPaneData** _Last, NativeLayouts.aic* _Al)
    {
    }

    internal static unsafe ulong MaxSizeDocPaneList(NativeLayouts.NativeBlock24_107* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe ACAD_DLG.DocPaneData** AllocateDocPaneArray(NativeLayouts.aic* allocator, ulong _Count)
    {
        // An 8-byte pointer array; a request for 0 entries returns null without allocating.
        return (ACAD_DLG.DocPaneData**)AllocateRaw(_Count, 8ul, 2305843009213693951ul);
    }

    internal static unsafe CRuntimeClass* GetDisplaySettingRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetDisplaySettingMessageMap(ACAD_DLG.DlgAcadDisplaySetting* dialog)
    {
        return mzi();
    }

    internal static unsafe CRuntimeClass* GetFilterRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetFilterMessageMap(ACAD_DLG.DlgAcadFilter* dialog)
    {
        return mzt();
    }

    internal static unsafe CRuntimeClass* GetFindByLinkRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe void DoDataExchangeFindByLink(ACAD_DLG.DlgFindByHyperLink* dialog, CDataExchange* pDX)
    {
        DoDataExchangeAcadA((ACAD_DLG.DlgAcadA*)dialog, pDX);
    }

    /// <summary>
    /// The MarshalAs U1 attribute makes the bool cross to native code as a single byte. The body
    /// returns true for every dialog, even a null one, because the argument is never read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFindByLinkEnabled(ACAD_DLG.DlgFindByHyperLink* dialog)
    {
        return true;
    }

    internal static unsafe CRuntimeClass* GetFindByPropertyRuntimeClass()
    {
        return mrl();
    }

    internal static unsafe AFX_MSGMAP* GetFindByPropertyMessageMap(ACAD_DLG.DlgFindByProperty* dialog)
    {
        return nar();
    }

    internal static unsafe int OnInitFindByProperty(ACAD_DLG.DlgFindByProperty* dialog)
    {
        return qtx((CWnd*)dialog);
    }

    internal static unsafe void ReleaseFindByPropertyDialog(ACAD_DLG.DlgFindByProperty* dialog)
    {
        qte((CDialog*)dialog);
    }

    internal static unsafe void ResetFindByProperty(ACAD_DLG.DlgFindByProperty* dialog)
    {
        // ResetFindByProperty and ResetFindByPropertyAlt both call naz with the dialog and do
        // nothing else.
        naz(dialog);
    }

    internal static unsafe void ResetFindByPropertyAlt(ACAD_DLG.DlgFindByProperty* dialog)
    {
        naz(dialog);
    }
}
