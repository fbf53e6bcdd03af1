/*
 * Supplies typed allocation, release and reset helpers for native container layouts, plus entry
 * points for several view-port and view-tool commands. Every Allocate method follows one pattern.
 * A count above a per-size limit goes to ThrowAllocationTooLarge. Otherwise the byte count chooses
 * null for zero, AllocateLargeBlock for 4096 bytes or more, and @new for anything smaller. The
 * GetMaxElements methods return the same kind of limit, floor((2^64 - 1) / element size), so a
 * count within it never wraps the byte count. Most Release helpers treat the first 8 bytes as a
 * handle and pass it on only when it is nonzero. Reset and Assign helpers view one address as
 * another layout and forward it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal static partial class Module1
{
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial void delete(void* p0, ulong p1);

	/// <summary>
	/// Takes an ATL.ay address; ReleaseAtlSqHandle and ReleaseAtlWhHandle reach it by casting their
	/// own blocks to that type.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial void qey(ATL.ay* p0);

	/// <summary>
	/// Unsized overload that takes only the pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial void delete(void* p0);

	/// <summary>
	/// CreateAuxIfcElement calls this after construction, with the element it built or with null.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial void qqk(STPIF.Instance* p0, ABSTRUCT.OBJECT* p1);

	/// <summary>
	/// Copies exactly the first 8 bytes of self into destination and returns destination so the
	/// call can be chained; any further bytes in either block are left unchanged.
	/// </summary>
	internal static unsafe NativeLayouts.Record8Part44* CopyValue(NativeLayouts.ix* self, NativeLayouts.Record8Part44* destination)
	{
		*(long*)destination = *(long*)self;
		return destination;
	}

	/// <summary>
	/// Passes one address twice, once as NativeBlock78 and once as rf, so knu sees the same block
	/// through two layouts.
	/// </summary>
	internal static unsafe void ResetContainer(NativeLayouts.Native16Record031* self)
	{
		Module1.knu((NativeLayouts.NativeBlock78*)self, (NativeLayouts.rf*)self);
	}

	/// <summary>
	/// Stores the node pointer as the iterator's single 8-byte field; _Plist is accepted but never
	/// read, so no list pointer is kept.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock49* InitNodeIterator(NativeLayouts.NativeBlock49* self, NativeLayouts.Native40Record123* _Pnode, NativeLayouts.NativeBlock72* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Follows the same pattern as InitNodeIterator for 48-byte records: only _Pnode is written,
	/// and _Plist is ignored.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock55* InitListIterator(NativeLayouts.NativeBlock55* self, NativeLayouts.Native48Record129* _Pnode, NativeLayouts.NativeBlock78* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal static unsafe NativeLayouts.Native16Record037* MoveAssignNode(NativeLayouts.Native16Record037* self, NativeLayouts.Native16Record037* _Right)
	{
		// Returns at once when both pointers are equal, so kmz and kna run only on two distinct
		// blocks.
		if (self == _Right)
		{
			return self;
		}
		// kmz runs on self before kna receives both self and _Right, so kna always works on a self
		// that kmz has already processed.
		Module1.kmz(self);
		Module1.kna(self, _Right);
		return self;
	}

	/// <summary>
	/// Keeps only _Parg in the first 8 bytes; _Pvector is not read.
	/// </summary>
	internal static unsafe NativeLayouts.Record8Part15* InitPropertyRef(NativeLayouts.Record8Part15* self, PSET.Property** _Parg, NativeLayouts._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// knx reads the block as ra before its return value overwrites the first 8-byte field of that
	/// same block.
	/// </summary>
	internal static unsafe void AssignRaPointer(NativeLayouts.Native16Record047* self)
	{
		*(long*)self = Module1.knx((NativeLayouts.ra*)self);
	}

	/// <summary>
	/// Uses the same overwrite order with the rc view and kny: the call completes before its result
	/// lands in the first field.
	/// </summary>
	internal static unsafe void AssignRcPointer(NativeLayouts.Native16Record037* self)
	{
		*(long*)self = Module1.kny((NativeLayouts.rc*)self);
	}

	/// <summary>
	/// Uses the same overwrite order with the rf view and koa.
	/// </summary>
	internal static unsafe void AssignQqPointer(NativeLayouts.Native16Record031* self)
	{
		*(long*)self = Module1.koa((NativeLayouts.rf*)self);
	}

	internal static unsafe void ReleaseBuffer(NativeLayouts.Native8Record003* self)
	{
		// A zero first field means nothing is held, so ixr is skipped and an empty block is
		// released without any call.
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.ixr(handle);
		}
	}

	internal static unsafe NativeLayouts.Native40Record123* AllocateNodes40(NativeLayouts.ra* self, ulong _Count)
	{
		// Element count limit for 40-byte records: 461168601842738790 * 40 is just under 2^64, so
		// any larger count would wrap the byte count below and allocate a buffer too small.
		// ThrowAllocationTooLarge is reached before any size is computed.
		if (_Count > 461168601842738790UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 40UL;
		void* result;
		// For example, 102 nodes take 4080 bytes through @new, while 103 nodes take 4120 bytes
		// through AllocateLargeBlock.
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.Native40Record123*)result;
	}

	internal static unsafe NativeLayouts.NativeBlock1* AllocateRecords(NativeLayouts.rc* self, ulong _Count)
	{
		// Limit for 48-byte records: 384307168202282325 * 48 stays below 2^64. For example, 85
		// records take 4080 bytes through @new, while 86 records take 4128 bytes through
		// AllocateLargeBlock.
		if (_Count > 384307168202282325UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 48UL;
		void* result;
		// A zero count yields a null pointer rather than a zero-sized allocation, so callers must
		// accept null for an empty array.
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.NativeBlock1*)result;
	}

	internal static unsafe NativeLayouts.Native48Record129* AllocateRfRecords(NativeLayouts.rf* self, ulong _Count)
	{
		// Applies the same 48-byte limit and size tiers as AllocateRecords; the rf argument is not
		// read.
		if (_Count > 384307168202282325UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 48UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.Native48Record129*)result;
	}

	internal static unsafe void ResetRoHolder(NativeLayouts.NativeBlock36* self)
	{
		// Views the block as rm and hands it to kok.
		Module1.kok((NativeLayouts.rm*)self);
	}

	/// <summary>
	/// Returns floor((2^64 - 1) / 8), the limit the 8-byte pointer allocators check, so any allowed
	/// count times 8 fits in a ulong.
	/// </summary>
	internal static unsafe ulong GetMaxElementsFo(NativeLayouts.fo* self)
	{
		return 2305843009213693951UL;
	}

	/// <summary>
	/// Returns the 48-byte limit that AllocateRfRecords checks; AssignQqPointer and ResetContainer
	/// view this same layout as rf.
	/// </summary>
	internal static unsafe ulong GetMaxElementsQq(NativeLayouts.Native16Record031* self)
	{
		return 384307168202282325UL;
	}

	/// <summary>
	/// Returns floor((2^64 - 1) / 24), the limit that AllocateOpEntries checks for its 24-byte
	/// entries.
	/// </summary>
	internal static unsafe ulong GetMaxElementsPs(NativeLayouts.FixedBlock42* self)
	{
		return 768614336404564650UL;
	}

	internal static unsafe LIBIFC.Building** AllocateBuildingPointers(NativeLayouts.gg* self, ulong _Count)
	{
		// Limit for 8-byte pointer slots. For example, 600 buildings need 4800 bytes, which takes
		// the AllocateLargeBlock path because it is at least 4096.
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		// For example, 511 slots take 4088 bytes and still go to @new.
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (LIBIFC.Building**)result;
	}

	internal static unsafe void ResetRvHolder(NativeLayouts.NativeBlock30* self)
	{
		// Views the block as ru and forwards it to kpz.
		Module1.kpz((NativeLayouts.ru*)self);
	}

	/// <summary>
	/// Returns the 40-byte limit; AssignRaPointer views this layout as ra, and the ra allocator
	/// AllocateNodes40 checks the same value.
	/// </summary>
	internal static unsafe ulong GetMaxElementsQf(NativeLayouts.Native16Record047* self)
	{
		return 461168601842738790UL;
	}

	internal static unsafe NativeLayouts.op* AllocateOpEntries(NativeLayouts.rd* self, ulong _Count)
	{
		// Limit for 24-byte entries. For example, 170 entries need 4080 bytes and go to new, while
		// 171 entries need 4104 bytes and go to AllocateLargeBlock.
		if (_Count > 768614336404564650UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 24UL;
		void* result;
		if (byteCount == 0UL)
		{
			// A zero count returns null without calling either allocator.
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.op*)result;
	}

	internal static unsafe void ResetScHolder(NativeLayouts.NativeBlock21* self)
	{
		// ResetScHolder and ResetSeHolder both forward to krb through the sd view, so two layouts
		// share one reset routine.
		Module1.krb((NativeLayouts.sd*)self);
	}

	internal static unsafe void ResetSeHolder(NativeLayouts.NativeBlock40* self)
	{
		Module1.krb((NativeLayouts.sd*)self);
	}

	/// <summary>
	/// Returns the 48-byte limit that AllocateRecords checks; AssignRcPointer views this layout as
	/// rc, the type AllocateRecords takes.
	/// </summary>
	internal static unsafe ulong GetMaxElementsQk(NativeLayouts.Native16Record037* self)
	{
		return 384307168202282325UL;
	}

	/// <summary>
	/// Returns floor((2^64 - 1) / 16), the value that AllocateOqEntries and AllocateSoEntries
	/// check.
	/// </summary>
	internal static unsafe ulong GetMaxElementsOp(NativeLayouts.op* self)
	{
		return 1152921504606846975UL;
	}

	internal static unsafe NativeLayouts.Record16Part35* AllocateOqEntries(NativeLayouts.oo* self, ulong _Count)
	{
		// Limit for 16-byte entries. 256 entries make exactly 4096 bytes, which is the smallest
		// request sent to AllocateLargeBlock.
		if (_Count > 1152921504606846975UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 16UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.Record16Part35*)result;
	}

	internal static unsafe void ReleaseSjBuffer(NativeLayouts.Native8Record016* self)
	{
		// khu runs only when the first 8 bytes hold a nonzero handle.
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.khu(handle);
		}
	}

	internal static unsafe void ResetSoHolder(NativeLayouts.Record16Part15* self)
	{
		// Casts to Native16Record033 and delegates to ResetSwHolder, which passes two views of the
		// same address to ksy.
		Module1.ResetSwHolder((NativeLayouts.Native16Record033*)self);
	}

	internal static unsafe void ResetSpHolder(NativeLayouts.NativeBlock16_088* self)
	{
		// Casts and delegates to ResetSvHolder, which passes two views of the same address to ksv.
		Module1.ResetSvHolder((NativeLayouts.Native16Record049*)self);
	}

	internal static unsafe void ReleaseAtlSqHandle(NativeLayouts.Record16Part31* self)
	{
		// Passes the block to qey as ATL.ay without reading it first.
		Module1.qey((ATL.ay*)self);
	}

	internal static unsafe COMMAND.EQEND_ RunViewPortSearchCommand(ACAD_COMMAND.AcadCommandViewPortSearch* self)
	{
		// Forwards self to ksd and returns 0 whatever ksd does, so the command reports no other
		// end state.
		Module1.ksd(self);
		return 0;
	}

	internal static unsafe COMMAND.Query* GetViewPortSearchQuery(ACAD_COMMAND.AcadCommandViewPortSearch* self)
	{
		// Returns null, so this command supplies no query.
		return null;
	}

	internal static unsafe void ResetSvHolder(NativeLayouts.Native16Record049* self)
	{
		// Gives one address to ksv as both NativeBlock73 and td.
		Module1.ksv((NativeLayouts.NativeBlock73*)self, (NativeLayouts.td*)self);
	}

	internal static unsafe void ResetSwHolder(NativeLayouts.Native16Record033* self)
	{
		// Gives one address to ksy as both NativeBlock80 and tf.
		Module1.ksy((NativeLayouts.NativeBlock80*)self, (NativeLayouts.tf*)self);
	}

	internal static unsafe void ResetSxHolder(NativeLayouts.FixedBlock28* self)
	{
		// Forwards the block unchanged to ksq.
		Module1.ksq(self);
	}

	/// <summary>
	/// Stores _Pnode in the first 8 bytes; _Plist is not kept.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock50* InitTcFromNode(NativeLayouts.NativeBlock50* self, NativeLayouts.Native40Record124* _Pnode, NativeLayouts.NativeBlock73* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal static unsafe NativeLayouts.tf* AsTfView(NativeLayouts.Native16Record033* self)
	{
		// Reinterprets self only: the result is the same address, and nothing is copied.
		return (NativeLayouts.tf*)self;
	}

	/// <summary>
	/// ktb reads the block as td first, and its result then replaces the first 8-byte field.
	/// </summary>
	internal static unsafe void AssignSvFromTd(NativeLayouts.Native16Record049* self)
	{
		*(long*)self = Module1.ktb((NativeLayouts.td*)self);
	}

	internal static unsafe NativeLayouts.Native40Record124* AllocateSyNodes(NativeLayouts.td* self, ulong _Count)
	{
		// Uses the 40-byte limit of AllocateNodes40; for example, 103 nodes need 4120 bytes and go
		// to AllocateLargeBlock.
		if (_Count > 461168601842738790UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 40UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.Native40Record124*)result;
	}

	internal static unsafe void ResetTnHolder(NativeLayouts.NativeBlock37* self)
	{
		// Views the block as tl and forwards it to kth.
		Module1.kth((NativeLayouts.tl*)self);
	}

	internal static unsafe ulong GetMaxElementsSw(NativeLayouts.Native16Record033* self)
	{
		// Returns the 48-byte limit that AllocateTaEntries checks for the tf view of this layout.
		return 384307168202282325UL;
	}

	internal static unsafe void ResetTsHolder(NativeLayouts.NativeBlock12* self)
	{
		// ResetTsHolder and ResetTuHolder both forward to kuf through the tt view.
		Module1.kuf((NativeLayouts.tt*)self);
	}

	internal static unsafe NativeLayouts.Native48Record131* AllocateTaEntries(NativeLayouts.tf* self, ulong _Count)
	{
		// Its tf argument has the type AsTfView returns for a Native16Record033, and the argument
		// itself is not read.
		if (_Count > 384307168202282325UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 48UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.Native48Record131*)result;
	}

	internal static unsafe ulong GetMaxElementsSx(NativeLayouts.FixedBlock28* self)
	{
		// Returns the 16-byte limit, floor((2^64 - 1) / 16).
		return 1152921504606846975UL;
	}

	internal static unsafe void ResetTuHolder(NativeLayouts.NativeBlock31* self)
	{
		Module1.kuf((NativeLayouts.tt*)self);
	}

	internal static unsafe ulong GetMaxElementsSv(NativeLayouts.Native16Record049* self)
	{
		// Returns the 40-byte limit that AllocateSyNodes checks for the td view of this layout.
		return 461168601842738790UL;
	}

	internal static unsafe NativeLayouts.Record16Part15* AllocateSoEntries(NativeLayouts.tg* self, ulong _Count)
	{
		// Returns 16-byte entries as Record16Part15, the layout ResetSoHolder resets; 255 entries
		// take 4080 bytes through @new.
		if (_Count > 1152921504606846975UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 16UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.Record16Part15*)result;
	}

	internal static unsafe NativeLayouts.Native48Record131* BuildTaFromSw(NativeLayouts.Native16Record033* self, NativeLayouts.Record16Part31* value)
	{
		// Reads the first 8-byte field of self as a pointer to 48-byte entries. That pointer, the
		// tf view of self and value go to kuy, whose result is returned unchanged.
		long first = (long)(*(ulong*)self);
		return Module1.kuy((NativeLayouts.tf*)self, (NativeLayouts.Native48Record131*)((ulong)first), value);
	}

	/// <summary>
	/// ktw reads the block as tf, and its result then overwrites the first field.
	/// </summary>
	internal static unsafe void AssignSwFromTf(NativeLayouts.Native16Record033* self)
	{
		*(long*)self = Module1.ktw((NativeLayouts.tf*)self);
	}

	/// <summary>
	/// The body is empty: neither pointer is touched and nothing is freed.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, d.__clr_placement_new_t A_2)
	{
	}

	internal static unsafe COMMAND.EQEND_ RunViewPortD3Command(ACAD_COMMAND.AcadCommandViewPortD3* self)
	{
		// Forwards self to kvd and returns 0 regardless of what kvd does.
		Module1.kvd(self);
		return 0;
	}

	internal static unsafe COMMAND.Query* GetViewPortD3Query(ACAD_COMMAND.AcadCommandViewPortD3* self)
	{
		// Returns null, so no query object is provided.
		return null;
	}

	internal static unsafe void ResetTyHolder(NativeLayouts.NativeBlock24_115* self)
	{
		// Forwards the block to kvk without changing its view.
		Module1.kvk(self);
	}

	/// <summary>
	/// The body is empty: the pointer range [_First, _Last) is left as is, and no node is destroyed
	/// or freed here.
	/// </summary>
	internal static unsafe void DestroyViewGroupANodes(ACAD_TREE.TreeNodeViewGroupA** _First, ACAD_TREE.TreeNodeViewGroupA** _Last, NativeLayouts.tz* _Al)
	{
	}

	internal static unsafe ulong GetMaxElementsTy(NativeLayouts.NativeBlock24_115* self)
	{
		// Returns the 8-byte limit that AllocateViewGroupANodes checks.
		return 2305843009213693951UL;
	}

	internal static unsafe ACAD_TREE.TreeNodeViewGroupA** AllocateViewGroupANodes(NativeLayouts.tz* self, ulong _Count)
	{
		// 512 pointers make 4096 bytes, the smallest count of 8-byte slots sent to
		// AllocateLargeBlock.
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (ACAD_TREE.TreeNodeViewGroupA**)result;
	}

	internal static unsafe void ResetUhHolder(NativeLayouts.Record16Part19* self)
	{
		// Casts and delegates to ResetUkHolder, which passes two views of one address to kxc.
		Module1.ResetUkHolder((NativeLayouts.Native16Record039*)self);
	}

	internal static unsafe void ResetUkHolder(NativeLayouts.Native16Record039* self)
	{
		// Gives one address to kxc as both NativeBlock86 and un.
		Module1.kxc((NativeLayouts.NativeBlock86*)self, (NativeLayouts.un*)self);
	}

	internal static unsafe void ResetUlHolder(NativeLayouts.ul* self)
	{
		// Forwards the block itself to kwy, while ReleaseVhBuffer calls kwy with a stored handle
		// value instead.
		Module1.kwy(self);
	}

	/// <summary>
	/// kxe reads the block as un, and its result then replaces the first 8-byte field.
	/// </summary>
	internal static unsafe void AssignUkFromUn(NativeLayouts.Native16Record039* self)
	{
		*(long*)self = Module1.kxe((NativeLayouts.un*)self);
	}

	internal static unsafe NativeLayouts.NativeBlock3* AllocateUoEntries(NativeLayouts.un* self, ulong _Count)
	{
		// Checks 48-byte entries against the limit that GetMaxElementsUk reports for the same
		// layout.
		if (_Count > 384307168202282325UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 48UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.NativeBlock3*)result;
	}

	internal static unsafe void ResetUuHolder(NativeLayouts.NativeBlock23* self)
	{
		// ResetUuHolder and ResetUwHolder both forward to kxm through the uv view.
		Module1.kxm((NativeLayouts.uv*)self);
	}

	internal static unsafe void ResetUwHolder(NativeLayouts.NativeBlock42* self)
	{
		Module1.kxm((NativeLayouts.uv*)self);
	}

	internal static unsafe ulong GetMaxElementsUk(NativeLayouts.Native16Record039* self)
	{
		// Returns the 48-byte limit that AllocateUoEntries checks.
		return 384307168202282325UL;
	}

	internal static unsafe COMMAND.EQEND_ RunViewPortElevationCommand(ACAD_COMMAND.AcadCommandViewPortElevation* self)
	{
		// Forwards self to kyj and returns 0.
		Module1.kyj(self);
		return 0;
	}

	internal static unsafe COMMAND.Query* GetViewPortElevationQuery(ACAD_COMMAND.AcadCommandViewPortElevation* self)
	{
		// Returns null, so no query is provided.
		return null;
	}

	internal static unsafe void ResetVeHolder(NativeLayouts.NativeBlock24_116* self)
	{
		// Forwards the block directly to kys.
		Module1.kys(self);
	}

	internal static unsafe void ResetVfHolder(NativeLayouts.FixedBlock03* self)
	{
		// Forwards the block directly to kyt.
		Module1.kyt(self);
	}

	/// <summary>
	/// The body is empty, so the pointer range and its nodes are left untouched.
	/// </summary>
	internal static unsafe void DestroyViewGroupElevationNodes(ACAD_TREE.TreeNodeViewGroupElevation** _First, ACAD_TREE.TreeNodeViewGroupElevation** _Last, NativeLayouts.vg* _Al)
	{
	}

	internal static unsafe void ReleaseVhBuffer(NativeLayouts.vh* self)
	{
		// kwy is called only when the first 8 bytes hold a nonzero handle.
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.kwy(handle);
		}
	}

	internal static unsafe ulong GetMaxElementsUl(NativeLayouts.ul* self)
	{
		// Returns floor((2^64 - 1) / 136), the limit that AllocateMatrix3dArray checks for
		// 136-byte matrices.
		return 135637824071393761UL;
	}

	internal static unsafe GE3D.Matrix3d* AllocateMatrix3dArray(NativeLayouts.uq* self, ulong _Count)
	{
		if (_Count > 135637824071393761UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		// For example, 30 matrices take 4080 bytes through new, while 31 take 4216 bytes through
		// AllocateLargeBlock.
		ulong byteCount = _Count * 136UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (GE3D.Matrix3d*)result;
	}

	internal static unsafe ulong GetMaxElementsVe(NativeLayouts.NativeBlock24_116* self)
	{
		// Returns the 8-byte limit that AllocateViewGroupElevationNodes checks.
		return 2305843009213693951UL;
	}

	internal static unsafe ACAD_TREE.TreeNodeViewGroupElevation** AllocateViewGroupElevationNodes(NativeLayouts.vg* self, ulong _Count)
	{
		// Zero nodes return null, and 511 nodes still fit under the 4096-byte threshold for @new.
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (ACAD_TREE.TreeNodeViewGroupElevation**)result;
	}

	internal static unsafe COMMAND.EQEND_ RunViewPortPlanCommand(ACAD_COMMAND.AcadCommandViewPortPlan* self)
	{
		// Forwards self to laz and returns 0.
		Module1.laz(self);
		return 0;
	}

	internal static unsafe COMMAND.Query* GetViewPortPlanQuery(ACAD_COMMAND.AcadCommandViewPortPlan* self)
	{
		// Returns null, so no query is provided.
		return null;
	}

	internal static unsafe void ResetVlHolder(NativeLayouts.NativeBlock24_118* self)
	{
		// Forwards the block directly to lbg.
		Module1.lbg(self);
	}

	/// <summary>
	/// The body is empty, so the plan node pointers are left as they are.
	/// </summary>
	internal static unsafe void DestroyViewGroupPlanNodes(ACAD_TREE.TreeNodeViewGroupPlan** _First, ACAD_TREE.TreeNodeViewGroupPlan** _Last, NativeLayouts.vm* _Al)
	{
	}

	internal static unsafe ulong GetMaxElementsVl(NativeLayouts.NativeBlock24_118* self)
	{
		// Returns the 8-byte limit that AllocateViewGroupPlanNodes checks.
		return 2305843009213693951UL;
	}

	internal static unsafe ACAD_TREE.TreeNodeViewGroupPlan** AllocateViewGroupPlanNodes(NativeLayouts.vm* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (ACAD_TREE.TreeNodeViewGroupPlan**)result;
	}

	internal static unsafe ulong GetMaxElementsVk(NativeLayouts.vk* self)
	{
		// Returns floor((2^64 - 1) / 32), the limit that AllocatePoint3dArray checks.
		return 576460752303423487UL;
	}

	internal static unsafe GE3D.Point3d* AllocatePoint3dArray(NativeLayouts.vn* self, ulong _Count)
	{
		if (_Count > 576460752303423487UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		// 32-byte Point3d elements: 128 points reach exactly 4096 bytes and go to AllocateLargeBlock.
		ulong byteCount = _Count * 32UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (GE3D.Point3d*)result;
	}

	internal static unsafe void ReleaseVqBuffer(NativeLayouts.vq* self)
	{
		// lcs is called only when the first 8 bytes hold a nonzero handle.
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.lcs(handle);
		}
	}

	internal static unsafe void ReleaseVkBuffer(NativeLayouts.vk* self)
	{
		// Unlike ReleaseVqBuffer, passes the block pointer itself to lcs without reading or
		// testing its first field.
		Module1.lcs(self);
	}

	internal static unsafe COMMAND.EQEND_ RunViewToolRedrawCommand(ACAD_COMMAND.AcadCommandViewToolRedraw* self)
	{
		// self is not used: CloseActiveDocument is called and 0 is reported.
		Module1.CloseActiveDocument();
		return 0;
	}

	internal static unsafe COMMAND.Query* GetViewToolRedrawQuery(ACAD_COMMAND.AcadCommandViewToolRedraw* self)
	{
		return null;
	}

	internal static unsafe COMMAND.EQEND_ RunViewToolRegenCommand(ACAD_COMMAND.AcadCommandViewToolRegen* self)
	{
		// Calls ock with no arguments, so self has no effect, and returns 0.
		Module1.ock();
		return 0;
	}

	internal static unsafe COMMAND.Query* GetViewToolRegenQuery(ACAD_COMMAND.AcadCommandViewToolRegen* self)
	{
		return null;
	}

	internal static unsafe COMMAND.EQEND_ RunViewPortSectionCommand(ACAD_COMMAND.AcadCommandViewPortSection* self)
	{
		// Forwards self to ldp and returns 0.
		Module1.ldp(self);
		return 0;
	}

	internal static unsafe COMMAND.Query* GetViewPortSectionQuery(ACAD_COMMAND.AcadCommandViewPortSection* self)
	{
		// Returns null, so no query is provided.
		return null;
	}

	internal static unsafe void ResetVuHolder(NativeLayouts.NativeBlock24_128* self)
	{
		// Forwards the block directly to ldw.
		Module1.ldw(self);
	}

	/// <summary>
	/// The body is empty, so the section node pointers are left as they are.
	/// </summary>
	internal static unsafe void DestroyViewGroupSectionNodes(ACAD_TREE.TreeNodeViewGroupSection** _First, ACAD_TREE.TreeNodeViewGroupSection** _Last, NativeLayouts.vv* _Al)
	{
	}

	internal static unsafe ulong GetMaxElementsVu(NativeLayouts.NativeBlock24_128* self)
	{
		// Returns the 8-byte limit that AllocateViewGroupSectionNodes checks.
		return 2305843009213693951UL;
	}

	internal static unsafe ACAD_TREE.TreeNodeViewGroupSection** AllocateViewGroupSectionNodes(NativeLayouts.vv* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (ACAD_TREE.TreeNodeViewGroupSection**)result;
	}

	internal static unsafe void ResetVwHolder(NativeLayouts.vw* self)
	{
		// Forwards the block to lfd; ReleaseVyBuffer reaches lfd with the stored handle value
		// instead.
		Module1.lfd(self);
	}

	/// <summary>
	/// The body is empty, so the int range is left unchanged.
	/// </summary>
	internal static unsafe void DestroyIntRange(int* _First, int* _Last, NativeLayouts.vx* _Al)
	{
	}

	internal static unsafe void ReleaseVyBuffer(NativeLayouts.Native8Record014* self)
	{
		// lfd is called only for a nonzero handle in the first 8 bytes.
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.lfd(handle);
		}
	}

	internal static unsafe ulong GetMaxElementsVw(NativeLayouts.vw* self)
	{
		// Returns floor((2^64 - 1) / 4), the limit that AllocateIntArray checks.
		return 4611686018427387903UL;
	}

	internal static unsafe int* AllocateIntArray(NativeLayouts.vx* self, ulong _Count)
	{
		// For 4-byte ints, 1023 ints take 4092 bytes through @new, while 1024 ints take 4096 bytes
		// through AllocateLargeBlock.
		if (_Count > 4611686018427387903UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 4UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (int*)result;
	}

	internal static unsafe void ResetWcHolder(NativeLayouts.FixedBlock12* self)
	{
		// Forwards the block to lha, the routine ReleaseWeBuffer calls with a handle value.
		Module1.lha(self);
	}

	/// <summary>
	/// The body is empty, so the SolidA pointers are left as they are.
	/// </summary>
	internal static unsafe void DestroySolidARange(LIBSOLIDIF.SolidA** _First, LIBSOLIDIF.SolidA** _Last, NativeLayouts.wd* _Al)
	{
	}

	internal static unsafe void ReleaseWeBuffer(NativeLayouts.Native8Record005* self)
	{
		// lha runs only when the first 8 bytes are nonzero.
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.lha(handle);
		}
	}

	internal static unsafe ulong GetMaxElementsWc(NativeLayouts.FixedBlock12* self)
	{
		// Returns the 8-byte limit that AllocateSolidAPointers checks.
		return 2305843009213693951UL;
	}

	internal static unsafe LIBSOLIDIF.SolidA** AllocateSolidAPointers(NativeLayouts.wd* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (LIBSOLIDIF.SolidA**)result;
	}

	internal static unsafe UTIL.TreeNode* GetNullTreeNode(ACAD_CORE.AcadCoreDbA* self)
	{
		// Ignores self and returns null.
		return null;
	}

	internal static unsafe void ResetWrHolder(NativeLayouts.NativeBlock16_086* self)
	{
		// Casts and delegates to ResetXnHolder, which passes two views of one address to lms.
		Module1.ResetXnHolder((NativeLayouts.Native16Record046*)self);
	}

	internal static unsafe void ReleaseAtlWhHandle(NativeLayouts.Record16Part40* self)
	{
		// Matches ReleaseAtlSqHandle: the block goes to qey under the ATL.ay view.
		Module1.qey((ATL.ay*)self);
	}

	internal static unsafe void ResetWxHolder(NativeLayouts.Record16Part17* self)
	{
		// Casts and delegates to ResetXgHolder, which passes two views to lmq.
		Module1.ResetXgHolder((NativeLayouts.Native16Record036*)self);
	}

	internal static unsafe void ResetWzHolder(NativeLayouts.wz* self)
	{
		// Casts and delegates to ResetXbHolder, which passes two views to lmo.
		Module1.ResetXbHolder((NativeLayouts.Native16Record044*)self);
	}

	internal static void RunStartupInit()
	{
		// ljx runs before ljy, and neither call takes arguments.
		Module1.ljx();
		Module1.ljy();
	}

	internal static unsafe void ResetXaHolder(NativeLayouts.FixedBlock08* self)
	{
		// Forwards the block directly to lkv.
		Module1.lkv(self);
	}

	internal static unsafe void ResetXbHolder(NativeLayouts.Native16Record044* self)
	{
		// Gives one address to lmo as both NativeBlock91 and xt.
		Module1.lmo((NativeLayouts.NativeBlock91*)self, (NativeLayouts.xt*)self);
	}

	internal static unsafe void ResetXdHolder(NativeLayouts.NativeBlock24_114* self)
	{
		Module1.lky(self);
	}

	internal static unsafe void ResetXgHolder(NativeLayouts.Native16Record036* self)
	{
		// Gives one address to lmq as both NativeBlock83 and xw.
		Module1.lmq((NativeLayouts.NativeBlock83*)self, (NativeLayouts.xw*)self);
	}

	internal static unsafe void ResetXiHolder(NativeLayouts.FixedBlock21* self)
	{
		Module1.llb(self);
	}

	internal static unsafe void ResetXlHolder(NativeLayouts.NativeBlock24_109* self)
	{
		Module1.lld(self);
	}

	internal static unsafe void ResetXmHolder(NativeLayouts.FixedBlock36* self)
	{
		Module1.lle(self);
	}

	internal static unsafe void ResetWtHolder(NativeLayouts.wt* self)
	{
		Module1.llf(self);
	}

	internal static unsafe void ResetXnHolder(NativeLayouts.Native16Record046* self)
	{
		// Gives one address to lms as both NativeBlock71 and xz.
		Module1.lms((NativeLayouts.NativeBlock71*)self, (NativeLayouts.xz*)self);
	}

	internal static unsafe void ResetXoHolder(NativeLayouts.NativeBlock24_130* self)
	{
		Module1.llg(self);
	}

	internal static unsafe void ResetJiHolder(NativeLayouts.ji* self)
	{
		// Forwards the block to llj, which ReleaseYwBuffer also calls with a handle value.
		Module1.llj(self);
	}

	internal static unsafe void ResetLxHolder(NativeLayouts.lx* self)
	{
		// Forwards the block to llk, which ReleaseYvBuffer also calls with a handle value.
		Module1.llk(self);
	}

	internal static unsafe NativeLayouts.xt* CastXbToXt(NativeLayouts.Native16Record044* self)
	{
		// Returns the same address typed as xt, without copying anything.
		return (NativeLayouts.xt*)self;
	}

	/// <summary>
	/// Stores _Pnode in the first 8 bytes and ignores _Plist.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock59* InitXvFromXp(NativeLayouts.NativeBlock59* self, NativeLayouts.Native48Record134* _Pnode, NativeLayouts.NativeBlock83* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Writes 0f into the first 4 bytes only; the rest of the block is left as it was.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock94* ZeroFloatPointer(NativeLayouts.NativeBlock94* self)
	{
		*(float*)self = 0f;
		return self;
	}

	/// <summary>
	/// lng reads the block as xt, and its result then overwrites the first field.
	/// </summary>
	internal static unsafe void AssignXbFromXt(NativeLayouts.Native16Record044* self)
	{
		*(long*)self = Module1.lng((NativeLayouts.xt*)self);
	}

	/// <summary>
	/// lnh reads the block as xw, and its result then overwrites the first field.
	/// </summary>
	internal static unsafe void AssignXgFromXw(NativeLayouts.Native16Record036* self)
	{
		*(long*)self = Module1.lnh((NativeLayouts.xw*)self);
	}

	/// <summary>
	/// lni reads the block as xz, and its result then overwrites the first field.
	/// </summary>
	internal static unsafe void AssignXnFromXz(NativeLayouts.Native16Record046* self)
	{
		*(long*)self = Module1.lni((NativeLayouts.xz*)self);
	}

	internal static unsafe ACAD_CORE.AcadCoreAuxIfcElement* CreateAuxIfcElement(STPIF.Instance* self)
	{
		ACAD_CORE.AcadCoreAuxIfcElement* ptr = (ACAD_CORE.AcadCoreAuxIfcElement*)Module1.@new(40UL);
		bool constructed = false;
		ACAD_CORE.AcadCoreAuxIfcElement* result;
		try
		{
			// When @new yields null, lgv is skipped and result stays null.
			if (ptr != null)
			{
				result = Module1.lgv(ptr, self);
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
				Module1.delete(ptr, 40UL);
			}
		}
		// qqk runs only after the try block completes, so a throwing lgv never reaches it; after a
		// null from @new it receives null.
		Module1.qqk(self, (ABSTRUCT.OBJECT*)result);
		return result;
	}

	/// <summary>
	/// The body is empty, like the other Destroy methods here, so the pointer range is left
	/// unchanged.
	/// </summary>
	internal static unsafe void DestroyProfileGroupANodes(ACAD_TREE.TreeNodeProfileGroupA** _First, ACAD_TREE.TreeNodeProfileGroupA** _Last, NativeLayouts.yf* _Al)
	{
	}

	internal static unsafe void DestroyMVView3DNodes(ACAD_MV.AcadMVView3D** _First, ACAD_MV.AcadMVView3D** _Last, NativeLayouts.yg* _Al)
	{
	}

	internal static unsafe void DestroyWwRange(NativeLayouts.NativeBlock16_011* _First, NativeLayouts.NativeBlock16_011* _Last, NativeLayouts.yh* _Al)
	{
	}

	internal static unsafe void DestroyWuRange(NativeLayouts.NativeBlock16_014* _First, NativeLayouts.NativeBlock16_014* _Last, NativeLayouts.xx* _Al)
	{
	}

	/// <summary>
	/// The body is empty, so the Facet pointers in the range are left as they are.
	/// </summary>
	internal static unsafe void DestroyFacetRange(GL3D.Facet** _First, GL3D.Facet** _Last, NativeLayouts.yd* _Al)
	{
	}

	internal static unsafe void DestroyLineSegsRange(GL3D.LineSegs** _First, GL3D.LineSegs** _Last, NativeLayouts.ye* _Al)
	{
	}

	internal static unsafe void ReleaseYuBuffer(NativeLayouts.Native8Record011* self)
	{
		// lxs is called only for a nonzero handle in the first 8 bytes.
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.lxs(handle);
		}
	}

	internal static unsafe void ReleaseYvBuffer(NativeLayouts.Native8Record002* self)
	{
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.llk(handle);
		}
	}

	internal static unsafe void ReleaseYwBuffer(NativeLayouts.Native8Record001* self)
	{
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.llj(handle);
		}
	}

	internal static unsafe void ReleaseYxBuffer(NativeLayouts.Native8Record018* self)
	{
		// llc is called only for a nonzero handle in the first 8 bytes.
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.llc(handle);
		}
	}

	/// <summary>
	/// Forwards the block unchanged to lnz; ResetZaHolder through ResetZfHolder follow the same
	/// one-call pattern with loa through lof.
	/// </summary>
	internal static unsafe void ResetYzHolder(NativeLayouts.NativeBlock24_120* self)
	{
		Module1.lnz(self);
	}

	internal static unsafe void ResetZaHolder(NativeLayouts.NativeBlock24_125* self)
	{
		Module1.loa(self);
	}

	internal static unsafe void ResetZbHolder(NativeLayouts.NativeBlock24_124* self)
	{
		Module1.lob(self);
	}

	internal static unsafe void ResetZcHolder(NativeLayouts.NativeBlock24_119* self)
	{
		Module1.loc(self);
	}

	internal static unsafe void ResetZdHolder(NativeLayouts.NativeBlock24_121* self)
	{
		Module1.lod(self);
	}

	internal static unsafe void ResetZeHolder(NativeLayouts.NativeBlock24_122* self)
	{
		Module1.loe(self);
	}

	internal static unsafe void ResetZfHolder(NativeLayouts.NativeBlock24_123* self)
	{
		Module1.lof(self);
	}

	internal static unsafe NativeLayouts.NativeBlock8* AllocateYrEntries(NativeLayouts.xt* self, ulong _Count)
	{
		// Checks 48-byte entries against the limit GetMaxElementsXb reports. BuildYrFromXb treats
		// the first field of such a block as a pointer of this NativeBlock8 type.
		if (_Count > 384307168202282325UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 48UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.NativeBlock8*)result;
	}

	internal static unsafe NativeLayouts.Native48Record134* AllocateXpEntries(NativeLayouts.xw* self, ulong _Count)
	{
		// Checks 48-byte entries against the limit GetMaxElementsXg reports for the xw view.
		if (_Count > 384307168202282325UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 48UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.Native48Record134*)result;
	}

	internal static unsafe NativeLayouts.Native40Record122* AllocateYsEntries(NativeLayouts.xz* self, ulong _Count)
	{
		// Checks 40-byte entries against the limit GetMaxElementsXn reports; 102 entries take 4080
		// bytes through @new.
		if (_Count > 461168601842738790UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 40UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.Native40Record122*)result;
	}

	internal static unsafe ulong GetMaxElementsXj(NativeLayouts.FixedBlock31* self)
	{
		// Returns the 16-byte limit, floor((2^64 - 1) / 16).
		return 1152921504606846975UL;
	}

	internal static unsafe ulong GetMaxElementsJi(NativeLayouts.ji* self)
	{
		// Returns the 8-byte limit, floor((2^64 - 1) / 8).
		return 2305843009213693951UL;
	}

	internal static unsafe ulong GetMaxElementsLx(NativeLayouts.lx* self)
	{
		return 2305843009213693951UL;
	}

	/// <summary>
	/// The body is empty; the other Profiles range methods below also leave their ranges untouched.
	/// </summary>
	internal static unsafe void DestroyProfilesOthersRange(ACAD_TREE.TreeNodeViewGroupProfilesOthers** _First, ACAD_TREE.TreeNodeViewGroupProfilesOthers** _Last, NativeLayouts.zj* _Al)
	{
	}

	internal static unsafe void DestroyShapeLsRange(ACAD_TREE.TreeNodeViewGroupProfilesShapeLs** _First, ACAD_TREE.TreeNodeViewGroupProfilesShapeLs** _Last, NativeLayouts.zk* _Al)
	{
	}

	internal static unsafe void DestroyShapeIsRange(ACAD_TREE.TreeNodeViewGroupProfilesShapeIs** _First, ACAD_TREE.TreeNodeViewGroupProfilesShapeIs** _Last, NativeLayouts.zl* _Al)
	{
	}

	internal static unsafe void DestroyCirclesRange(ACAD_TREE.TreeNodeViewGroupProfilesCircles** _First, ACAD_TREE.TreeNodeViewGroupProfilesCircles** _Last, NativeLayouts.zm* _Al)
	{
	}

	internal static unsafe void DestroyPipesRange(ACAD_TREE.TreeNodeViewGroupProfilesPipes** _First, ACAD_TREE.TreeNodeViewGroupProfilesPipes** _Last, NativeLayouts.zn* _Al)
	{
	}

	internal static unsafe void DestroyRectanglesRange(ACAD_TREE.TreeNodeViewGroupProfilesRectangles** _First, ACAD_TREE.TreeNodeViewGroupProfilesRectangles** _Last, NativeLayouts.zo* _Al)
	{
	}

	internal static unsafe void DestroyRectangularPipesRange(ACAD_TREE.TreeNodeViewGroupProfilesRectangularPipes** _First, ACAD_TREE.TreeNodeViewGroupProfilesRectangularPipes** _Last, NativeLayouts.zp* _Al)
	{
	}

	internal static unsafe void ReleaseZtBuffer(NativeLayouts.zt* self)
	{
		// kcf is called only for a nonzero handle in the first 8 bytes.
		ulong handle = *(ulong*)self;
		if (handle != 0UL)
		{
			Module1.kcf(handle);
		}
	}

	internal static unsafe void ResetZvHolder(NativeLayouts.NativeBlock10* self)
	{
		// ResetZvHolder and ResetZxHolder both forward to lrf through the zw view.
		Module1.lrf((NativeLayouts.zw*)self);
	}

	internal static unsafe ulong GetMaxElementsXa(NativeLayouts.FixedBlock08* self)
	{
		// Returns the 32-byte limit, the same value AllocatePoint3dArray and
		// AllocateInverseTypeEntries check.
		return 576460752303423487UL;
	}

	internal static unsafe ulong GetMaxElementsXd(NativeLayouts.NativeBlock24_114* self)
	{
		// Returns the 8-byte limit.
		return 2305843009213693951UL;
	}

	internal static unsafe NativeLayouts.Record16Part40* AllocateWhEntries(NativeLayouts.xk* self, ulong _Count)
	{
		// Handles 16-byte entries; a zero count returns null, and any count up to 255 stays under
		// 4096 bytes and uses @new.
		if (_Count > 1152921504606846975UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 16UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (NativeLayouts.Record16Part40*)result;
	}

	internal static unsafe GL3D.Facet** AllocateFacetPointers(NativeLayouts.yd* self, ulong _Count)
	{
		// Facet pointer slots take 8 bytes each, so 511 slots use @new and 512 use
		// AllocateLargeBlock.
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (GL3D.Facet**)result;
	}

	internal static unsafe GL3D.LineSegs** AllocateLineSegsPointers(NativeLayouts.ye* self, ulong _Count)
	{
		// LineSegs pointer slots use the same 8-byte limit and size tiers as
		// AllocateFacetPointers.
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (GL3D.LineSegs**)result;
	}

	internal static unsafe void ResetZxHolder(NativeLayouts.NativeBlock29* self)
	{
		Module1.lrf((NativeLayouts.zw*)self);
	}

	internal static unsafe ulong GetMaxElementsXn(NativeLayouts.Native16Record046* self)
	{
		// Returns the 40-byte limit that AllocateYsEntries checks for the xz view of this layout.
		return 461168601842738790UL;
	}

	internal static unsafe ulong GetMaxElementsEg(NativeLayouts.eg* self)
	{
		// Returns the 8-byte limit.
		return 2305843009213693951UL;
	}

	internal static unsafe void ResetAagHolder(NativeLayouts.NativeBlock20* self)
	{
		// ResetAagHolder and ResetAaiHolder both forward to lsw through the aah view.
		Module1.lsw((NativeLayouts.aah*)self);
	}

	internal static unsafe InvserseType* AllocateInverseTypeEntries(NativeLayouts.xr* self, ulong _Count)
	{
		// For 32-byte entries, 127 entries take 4064 bytes through @new, while 128 entries take
		// 4096 bytes through AllocateLargeBlock.
		if (_Count > 576460752303423487UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 32UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (InvserseType*)result;
	}

	internal static unsafe ACAD_TREE.TreeNodeProfileGroupA** AllocateProfileGroupAPointers(NativeLayouts.yf* self, ulong _Count)
	{
		// Follows the 8-byte pointer pattern: counts above floor((2^64 - 1) / 8) reach
		// ThrowAllocationTooLarge before the multiplication.
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (ACAD_TREE.TreeNodeProfileGroupA**)result;
	}

	internal static unsafe ABSTRUCT.OBJECT** AllocateObjectPointers(NativeLayouts.ni* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		// For example, 1000 object pointers need 8000 bytes, which goes to AllocateLargeBlock.
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (ABSTRUCT.OBJECT**)result;
	}

	internal static unsafe void ResetAaiHolder(NativeLayouts.NativeBlock39* self)
	{
		Module1.lsw((NativeLayouts.aah*)self);
	}

	internal static unsafe ulong GetMaxElementsXg(NativeLayouts.Native16Record036* self)
	{
		// Returns the 48-byte limit that AllocateXpEntries checks for the xw view.
		return 384307168202282325UL;
	}

	internal static unsafe void ResetAanHolder(NativeLayouts.NativeBlock27* self)
	{
		// ResetAanHolder and ResetAapHolder both forward to lvf through the aao view.
		Module1.lvf((NativeLayouts.aao*)self);
	}

	/// <summary>
	/// GetMaxElementsYz through GetMaxElementsZf each return the 8-byte limit, floor((2^64 - 1) /
	/// 8).
	/// </summary>
	internal static unsafe ulong GetMaxElementsYz(NativeLayouts.NativeBlock24_120* self)
	{
		return 2305843009213693951UL;
	}

	internal static unsafe ulong GetMaxElementsZa(NativeLayouts.NativeBlock24_125* self)
	{
		return 2305843009213693951UL;
	}

	internal static unsafe ulong GetMaxElementsZb(NativeLayouts.NativeBlock24_124* self)
	{
		return 2305843009213693951UL;
	}

	internal static unsafe ulong GetMaxElementsZc(NativeLayouts.NativeBlock24_119* self)
	{
		return 2305843009213693951UL;
	}

	internal static unsafe ulong GetMaxElementsZd(NativeLayouts.NativeBlock24_121* self)
	{
		return 2305843009213693951UL;
	}

	internal static unsafe ulong GetMaxElementsZe(NativeLayouts.NativeBlock24_122* self)
	{
		return 2305843009213693951UL;
	}

	internal static unsafe ulong GetMaxElementsZf(NativeLayouts.NativeBlock24_123* self)
	{
		return 2305843009213693951UL;
	}

	internal static unsafe void ResetAapHolder(NativeLayouts.NativeBlock46* self)
	{
		Module1.lvf((NativeLayouts.aao*)self);
	}

	internal static unsafe ulong GetMaxElementsXb(NativeLayouts.Native16Record044* self)
	{
		// Returns the 48-byte limit that AllocateYrEntries checks for the xt view.
		return 384307168202282325UL;
	}

	internal static unsafe NativeLayouts.NativeBlock8* BuildYrFromXb(NativeLayouts.Native16Record044* self, NativeLayouts.NativeBlock16_077* value)
	{
		// Reads the first 8 bytes of self as a NativeBlock8 pointer. That pointer, the xt view of
		// self and value go to lwh, and lwh's result is returned unchanged.
		long first = (long)(*(ulong*)self);
		return Module1.lwh((NativeLayouts.xt*)self, (NativeLayouts.NativeBlock8*)((ulong)first), value);
	}

	internal static unsafe ACAD_TREE.TreeNodeViewGroupProfilesOthers** AllocateProfilesOthersPointers(NativeLayouts.zj* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		// For example, 2 pointers need 16 bytes and go to @new.
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (ACAD_TREE.TreeNodeViewGroupProfilesOthers**)result;
	}

	internal static unsafe ACAD_TREE.TreeNodeViewGroupProfilesShapeLs** AllocateShapeLsPointers(NativeLayouts.zk* self, ulong _Count)
	{
		// Matches AllocateProfilesOthersPointers: counts above the 8-byte limit reach
		// ThrowAllocationTooLarge before any byte count is computed.
		if (_Count > 2305843009213693951UL)
		{
			Module1.ThrowAllocationTooLarge();
		}
		ulong byteCount = _Count * 8UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = Module1.AllocateLargeBlock(byteCount);
		}
		else
		{
			result = Module1.@new(byteCount);
		}
		return (ACAD_TREE.TreeNodeViewGroupProfilesShapeLs**)result;
	}
}
