/*
 * Low-level helpers that read and write native structures as raw 32-bit words at fixed offsets.
 * Most of them handle two-word reference records, with an object pointer at offset 0 and a counter
 * at offset 4. They build these records empty, move them by copying both words and zeroing the
 * source, swap them, and release them by passing a nonzero counter to _Decref. Vector support
 * computes growth and byte sizes for 8-byte entries, allocates the storage, and uses a three-word
 * guard that tracks how far entries have been move-constructed so that a partly built range can be
 * released. A circular list of 16-byte nodes, destroy and placement helpers, an exception-message
 * joiner and MFC frame and window utilities make up the rest.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module1
{
  /// <summary>
  /// Sets up a three-word guard: the start word (0) and the current-end word (4) both begin at
  /// _Dest, and the third word keeps the allocator. ivi then advances word 4 by 8 for each entry it
  /// builds, so [word 0, word 4) always covers the entries constructed so far.
  /// </summary>
  internal static unsafe std.cdn* itc(std.cdn* self, std.cca* _Dest, std.ccm* _Al_)
  {
    *(int*) self = (int) _Dest;
    *(int*) ((nint) self + 4) = (int) _Dest;
    *(int*) ((nint) self + 8) = (int) _Al_;
    return self;
  }

  /// <summary>
  /// Commits the guard by moving its start up to its current end. SharedPointerBackoutDestroy then
  /// finds an empty range and releases nothing. The returned end points one past the last
  /// constructed entry.
  /// </summary>
  internal static unsafe std.cbt* itd(std.cdo* self)
  {
    // The word at offset 4 is the current end that ivg advanced.
    int last = *(int*) ((nint) self + 4);
    *(int*) self = last;
    return (std.cbt*) last;
  }

  /// <summary>
  /// Releases each 8-byte entry from the guard's start up to its current end, so a partly filled
  /// destination range does not keep its references. The loop steps by 8 because each entry is a
  /// pointer word plus a counter word.
  /// </summary>
  internal static unsafe void SharedPointerBackoutDestroy(std.cdo* self)
  {
    std.cbt* last = (std.cbt*) *(int*) ((nint) self + 4);
    std.cbt* current = (std.cbt*) *(int*) self;
    // Nothing was constructed, or itd has already committed the guard, so there is nothing to
    // release.
    if (current == last)
      return;
    do
    {
      // An entry whose counter word is zero is empty, for example because it was moved from, so
      // _Decref is skipped for it.
      uint counter = (uint) *(int*) ((nint) current + 4);
      if (counter != 0U)
        _Decref(counter);
      current = (std.cbt*) ((nint) current + 8);
    }
    while (current != last);
  }

  /// <summary>
  /// Same three-word guard layout as itc, here used for the entry type that ivg and
  /// SharedPointerBackoutDestroy work on.
  /// </summary>
  internal static unsafe std.cdo* itf(std.cdo* self, std.cbt* _Dest, std.ccg* _Al_)
  {
    *(int*) self = (int) _Dest;
    *(int*) ((nint) self + 4) = (int) _Dest;
    *(int*) ((nint) self + 8) = (int) _Al_;
    return self;
  }

  internal static unsafe uint iti(std.cbk* self, uint _Newsize)
  {
    // The distance from the word at 0 to the word at 8, shifted right by 3, gives the number of
    // 8-byte slots in the current storage.
    uint capacity = (uint) (*(int*) ((nint) self + 8) - *(int*) self >> 3);
    uint half = capacity >> 1;
    // Adding half would go past the element limit, so the limit itself is returned. For example,
    // capacity 400000000 gives half 200000000, and 536870911 minus 200000000 is 336870911, which
    // is below the capacity.
    if (capacity > 536870911U - half)
      return 536870911U;
    // Grows by half again. Capacity 10 gives 15: a request of 12 returns 15, and a request of 20
    // returns 20, because the larger of the two values wins.
    uint grown = half + capacity;
    return grown >= _Newsize ? grown : _Newsize;
  }

  /// <summary>
  /// The allocator argument is self reinterpreted as a pointer. Moving the range itself is left to
  /// MoveSharedPointers.
  /// </summary>
  internal static unsafe void itj(std.cbk* self, std.cbt* _First, std.cbt* _Last, std.cbt* _Dest)
  {
    MoveSharedPointers(_First, _Last, _Dest, (std.ccg*) self);
  }

  /// <summary>
  /// The largest count of 8-byte entries whose byte size still fits in 32 bits, the same limit that
  /// itl checks.
  /// </summary>
  internal static unsafe uint itk(std.cbk* self) => 536870911U;

  internal static unsafe std.cbt* itl(std.ccg* self, uint _Count)
  {
    // Counts above 536870911 would overflow the 32-bit byte size when multiplied by 8, so _Throw_bad_array_new_length is
    // called first.
    if (_Count > 536870911U)
      _Throw_bad_array_new_length();
    // For example, 3 entries need 24 bytes and go through new, while 512 entries need exactly 4096
    // bytes and take the aligned path.
    uint size = _Count * 8U;
    void* memory;
    // Blocks of 4096 bytes or more go through _Allocate_manually_vector_aligned and smaller ones through new. A count of zero
    // allocates nothing and returns null.
    if (size >= 4096U)
      memory = (void*) _Allocate_manually_vector_aligned(size);
    else if (size != 0U)
      memory = (void*) @new(size);
    else
      memory = null;
    // The returned block holds raw storage only. No entry in it has been constructed yet.
    return (std.cbt*) memory;
  }

  internal static unsafe uint ito(std.cas* self, uint _Newsize)
  {
    // Same slot count as iti: bytes between the words at 0 and 8, divided by 8.
    uint capacity = (uint) (*(int*) ((nint) self + 8) - *(int*) self >> 3);
    uint half = capacity >> 1;
    // Same overflow guard as iti. Once growing by half would pass the limit, the limit is returned
    // instead.
    if (capacity > 536870911U - half)
      return 536870911U;
    uint grown = half + capacity;
    return grown >= _Newsize ? grown : _Newsize;
  }

  internal static unsafe void itp(std.cas* self, std.cca* _First, std.cca* _Last, std.cca* _Dest)
  {
    MoveSharedPointers(_First, _Last, _Dest, (std.ccm*) self);
  }

  internal static unsafe uint itq(std.cas* self) => 536870911U;

  /// <summary>
  /// Mirror of itl for the other 8-byte entry type, with the same limit, the same 4096-byte
  /// threshold and the same null result for a count of zero.
  /// </summary>
  internal static unsafe std.cca* itr(std.ccm* self, uint _Count)
  {
    if (_Count > 536870911U)
      _Throw_bad_array_new_length();
    uint size = _Count * 8U;
    void* memory;
    if (size >= 4096U)
      memory = (void*) _Allocate_manually_vector_aligned(size);
    else if (size != 0U)
      memory = (void*) @new(size);
    else
      memory = null;
    return (std.cca*) memory;
  }

  internal static unsafe std.ccg* lpq(std.cbk* self) => (std.ccg*) self;

  /// <summary>
  /// The tag parameter takes no part; the range is moved exactly as in itj.
  /// </summary>
  internal static unsafe void its(
    std.cbk* self,
    std.cbt* _First,
    std.cbt* _Last,
    std.cbt* _Dest,
    std.et tag)
  {
    MoveSharedPointers(_First, _Last, _Dest, (std.ccg*) self);
  }

  /// <summary>
  /// Counts slots up to the word at offset 8, so it reports allocated room rather than the number
  /// of entries in use.
  /// </summary>
  internal static unsafe uint itt(std.cbk* self) => (uint) (*(int*) ((nint) self + 8) - *(int*) self >> 3);

  internal static unsafe uint itu(std.ccg* allocator) => 536870911U;

  internal static unsafe std.ccm* lpr(std.cas* self) => (std.ccm*) self;

  internal static unsafe void itv(
    std.cas* self,
    std.cca* _First,
    std.cca* _Last,
    std.cca* _Dest,
    std.et tag)
  {
    MoveSharedPointers(_First, _Last, _Dest, (std.ccm*) self);
  }

  internal static unsafe uint itw(std.cas* self) => (uint) (*(int*) ((nint) self + 8) - *(int*) self >> 3);

  internal static unsafe uint itx(std.ccm* allocator) => 536870911U;

  internal static unsafe std.ccg* lps(std.ccn* self) => (std.ccg*) self;

  internal static unsafe std.ccm* lpt(std.cco* self) => (std.ccm*) self;

  /// <summary>
  /// Runs only the type's own destroy routine. The object's memory stays allocated and belongs to
  /// the caller.
  /// </summary>
  internal static unsafe void DestroyInPlace(NativeDatPositionItaly* _Obj) => NativeDatPositionItalyDestroy(_Obj);

  internal static unsafe void DestroyInPlace(NativeDatCalcResultItaly* _Obj) => NativeDatCalcResultItalyDestroy(_Obj);

  internal static unsafe void DestroyInPlace(NativeDatVehicleDataItaly* _Obj) => NativeDatVehicleDataItalyDestroy(_Obj);

  internal static unsafe void DestroyInPlace(NativeDatRegistrationData* _Obj) => NativeDatRegistrationDataDestroy(_Obj);

  internal static unsafe void DestroyInPlace(NativeDatRepairCalculation* _Obj) => NativeDatRepairCalculationDestroy(_Obj);

  internal static unsafe void DestroyInPlace(NativeDatVehicle* _Obj) => NativeDatVehicleDestroy(_Obj);

  internal static unsafe void DestroyInPlace(NativeDatDossier* _Obj) => NativeDatDossierDestroy(_Obj);

  internal static unsafe void DestroyInPlace(NativeDatGetContractResponseContractResult* _Obj)
  {
    NativeDatGetContractResponseContractResultDestroy(_Obj);
  }

  internal static unsafe INativeDatDossier** iul(INativeDatDossier** _Arg) => _Arg;

  internal static unsafe INativeDatPositionItaly** ium(INativeDatPositionItaly** _Arg) => _Arg;

  /// <summary>
  /// Converts a count of 8-byte entries into bytes, for example 3 into 24, after the same limit
  /// check as itl.
  /// </summary>
  internal static uint iun(uint _Count)
  {
    if (_Count > 536870911U)
      _Throw_bad_array_new_length();
    return _Count << 3;
  }

  /// <summary>
  /// Reads the pointer stored at _It. Nothing is dereferenced beyond that one word.
  /// </summary>
  internal static unsafe std.cbt* iup(std.cbt** _It) => (std.cbt*) *(int*) _It;

  internal static unsafe std.cca* iur(std.cca** _It) => (std.cca*) *(int*) _It;

  internal static unsafe void* iuu(NativeDatPositionItaly* _It) => (void*) _It;

  internal static unsafe void* iuv(NativeDatCalcResultItaly* _It) => (void*) _It;

  internal static unsafe void* iuw(NativeDatVehicleDataItaly* _It) => (void*) _It;

  internal static unsafe void* iux(NativeDatRegistrationData* _It) => (void*) _It;

  internal static unsafe void* iuy(NativeDatRepairCalculation* _It) => (void*) _It;

  internal static unsafe void* iuz(NativeDatVehicle* _It) => (void*) _It;

  internal static unsafe void* iva(NativeDatDossier* _It) => (void*) _It;

  internal static unsafe void* ivb(NativeDatGetContractResponseContractResult* _It) => (void*) _It;

  internal static unsafe void* ivc(NativeDatVehicleRepairServiceClient* _It) => (void*) _It;

  internal static unsafe std.cbt* ivf(std.cbt* _Arg) => _Arg;

  /// <summary>
  /// Move-constructs one entry at the guard's current end from source, then advances the end by 8
  /// so that a later SharedPointerBackoutDestroy covers it.
  /// </summary>
  internal static unsafe void ivg(std.cdo* self, std.cbt* source)
  {
    // The slot is zeroed before the copy, so it holds an empty record for as long as no value has
    // been written.
    std.cbt* target = (std.cbt*) *(int*) ((nint) self + 4);
    *(int*) target = 0;
    *(int*) ((nint) target + 4) = 0;
    *(int*) target = *(int*) source;
    *(int*) ((nint) target + 4) = *(int*) ((nint) source + 4);
    *(int*) source = 0;
    *(int*) ((nint) source + 4) = 0;
    // The end is bumped only after the entry is fully written, so a backout never sees a
    // half-built entry.
    int last = *(int*) ((nint) self + 4);
    *(int*) ((nint) self + 4) = last + 8;
  }

  internal static unsafe std.cca* ivh(std.cca* _Arg) => _Arg;

  /// <summary>
  /// Same step as ivg, for the guard built by itc and its entry type.
  /// </summary>
  internal static unsafe void ivi(std.cdn* self, std.cca* source)
  {
    std.cca* target = (std.cca*) *(int*) ((nint) self + 4);
    *(int*) target = 0;
    *(int*) ((nint) target + 4) = 0;
    *(int*) target = *(int*) source;
    *(int*) ((nint) target + 4) = *(int*) ((nint) source + 4);
    *(int*) source = 0;
    *(int*) ((nint) source + 4) = 0;
    int last = *(int*) ((nint) self + 4);
    *(int*) ((nint) self + 4) = last + 8;
  }

  /// <summary>
  /// An all-zero record is the empty state: both release paths skip a zero counter.
  /// </summary>
  internal static unsafe std.cbt* ivj(std.cbt* self)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    return self;
  }

  internal static unsafe std.cca* ivk(std.cca* self)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    return self;
  }

  internal static unsafe void* ivm(std.cbt* _It) => (void*) _It;

  internal static unsafe void* ivn(std.cca* _It) => (void*) _It;

  internal static unsafe std.cbt* ivo(std.cbt* _Arg) => _Arg;

  /// <summary>
  /// The allocator is not used. source is zeroed after the copy, so the reference moves into _Ptr
  /// and the count is unchanged.
  /// </summary>
  internal static unsafe void ConstructSharedPointer(std.ccg* allocator, std.cbt* _Ptr, std.cbt* source)
  {
    *(int*) _Ptr = 0;
    *(int*) ((nint) _Ptr + 4) = 0;
    *(int*) _Ptr = *(int*) source;
    *(int*) ((nint) _Ptr + 4) = *(int*) ((nint) source + 4);
    *(int*) source = 0;
    *(int*) ((nint) source + 4) = 0;
  }

  internal static unsafe std.cca* ivq(std.cca* _Arg) => _Arg;

  internal static unsafe void ConstructSharedPointer(std.ccm* allocator, std.cca* _Ptr, std.cca* source)
  {
    *(int*) _Ptr = 0;
    *(int*) ((nint) _Ptr + 4) = 0;
    *(int*) _Ptr = *(int*) source;
    *(int*) ((nint) _Ptr + 4) = *(int*) ((nint) source + 4);
    *(int*) source = 0;
    *(int*) ((nint) source + 4) = 0;
  }

  /// <summary>
  /// Move-assigns into self. Any reference self held beforehand is not released here, and _Right is
  /// left empty.
  /// </summary>
  internal static unsafe std.cbt* ivj(std.cbt* self, std.cbt* _Right)
  {
    *(int*) self = *(int*) _Right;
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) _Right = 0;
    *(int*) ((nint) _Right + 4) = 0;
    return self;
  }

  internal static unsafe std.cca* ivk(std.cca* self, std.cca* _Right)
  {
    *(int*) self = *(int*) _Right;
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) _Right = 0;
    *(int*) ((nint) _Right + 4) = 0;
    return self;
  }

  /// <summary>
  /// Same two-word move as ivj, returning nothing.
  /// </summary>
  internal static unsafe void ivs(std.cdj* self, std.cdj* _Right)
  {
    *(int*) self = *(int*) _Right;
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) _Right = 0;
    *(int*) ((nint) _Right + 4) = 0;
  }

  internal static unsafe void ivt(std.cdk* self, std.cdk* _Right)
  {
    *(int*) self = *(int*) _Right;
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) _Right = 0;
    *(int*) ((nint) _Right + 4) = 0;
  }

  /// <summary>
  /// Placement form: no memory is obtained, and the given address is handed back as the object's
  /// location.
  /// </summary>
  internal static unsafe void* @new(uint size, void* _Where, u.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Matching placement delete. There is nothing to free, because placement new allocated nothing.
  /// </summary>
  internal static unsafe void delete(
    void* pointer,
    void* where,
    u.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// Returns 1 whatever pParam points to.
  /// </summary>
  internal static unsafe uint ixm(void* pParam) => 1U;

  /// <summary>
  /// Apart from releasing the reference held in pMTouchParameters, nothing is done with the
  /// arguments, and the result is always true. Since the record is released here, the caller's
  /// reference in it is consumed.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ixq(
    COltreWinApp* self,
    CProductServiceInfo.eProductServiceIds eServiceId,
    std.agk* pMTouchParameters,
    [MarshalAs(UnmanagedType.U1)] bool bSilent)
  {
    // The counter word sits at offset 4; zero means the record holds no reference.
    uint counter = (uint) *(int*) ((nint) pMTouchParameters + 4);
    if (counter != 0U)
      _Decref(counter);
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ixr(
    COltreWinApp* self,
    CProductServiceInfo.eProductServiceIds eServiceId,
    std.agk* pMTouchParameters,
    [MarshalAs(UnmanagedType.U1)] bool bSilent)
  {
    uint counter = (uint) *(int*) ((nint) pMTouchParameters + 4);
    if (counter != 0U)
      _Decref(counter);
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ixs(
    COltreWinApp* self,
    CProductServiceInfo.eProductServiceIds eServiceId,
    std.agk* pMTouchParameters,
    [MarshalAs(UnmanagedType.U1)] bool bSilent)
  {
    uint counter = (uint) *(int*) ((nint) pMTouchParameters + 4);
    if (counter != 0U)
      _Decref(counter);
    return true;
  }

  /// <summary>
  /// Same pattern as ixq: releases the record's reference and reports success.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ixt(COltreWinApp* self, std.aeu* pProdServiceInfo)
  {
    uint counter = (uint) *(int*) ((nint) pProdServiceInfo + 4);
    if (counter != 0U)
      _Decref(counter);
    return true;
  }

  internal static unsafe void ixx(std.cez* self)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  /// <summary>
  /// Passes the list's head node, read from word 0, as the insert position for PhotoListInsert.
  /// </summary>
  internal static unsafe void PhotoListPushBack(std.cey* self, std.cez* _Val) => PhotoListInsert(self, *(int*) self, _Val);

  internal static unsafe void PhotoListDestroy(std.cey* self) => PhotoListTidy(self);

  /// <summary>
  /// Move-constructs a list: self first gets a fresh head node and a count of zero, then swaps with
  /// _Right. Self ends up with _Right's nodes, and _Right keeps the new empty head, so _Right still
  /// has a valid head afterwards.
  /// </summary>
  internal static unsafe std.cey* PhotoListConstruct(std.cey* self, std.cey* _Right)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    // The head must exist before the swap, because PhotoListSwap only exchanges words and
    // allocates nothing.
    PhotoListCreateHead(self);
    PhotoListSwap(self, _Right);
    return self;
  }

  internal static unsafe std.cey* PhotoListConstruct(std.cey* self)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    PhotoListCreateHead(self);
    return self;
  }

  internal static unsafe void iyb(std.agk* self)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  internal static unsafe void iyc(std.aeu* self)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  /// <summary>
  /// The length word is read at offset 16; a length of zero means empty.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StringEmpty(std.@string* self)
  {
    return *(int*) ((nint) self + 16) == 0;
  }

  internal static unsafe void iye(std.cfa* self)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  internal static unsafe std.cfb* iyf(std.cey* self) => (std.cfb*) self;

  /// <summary>
  /// Allocates a single 16-byte node and points both of its first two link words at itself. The
  /// result is an empty circular list whose head is the only node. The count word at offset 4 is
  /// left unchanged.
  /// </summary>
  internal static unsafe void PhotoListCreateHead(std.cey* self)
  {
    std.cfd* head = AllocatePhotoNodes((std.cfb*) self, 1U);
    *(int*) head = (int) head;
    *(int*) ((nint) head + 4) = (int) head;
    *(int*) self = (int) head;
  }

  /// <summary>
  /// Exchanges the head pointer and the count word between the two lists. No node is touched or
  /// allocated, so the swap cannot fail.
  /// </summary>
  internal static unsafe void PhotoListSwap(std.cey* self, std.cey* _Right)
  {
    std.cfd* head = (std.cfd*) *(int*) self;
    *(int*) self = *(int*) _Right;
    *(int*) _Right = (int) head;
    uint size = (uint) *(int*) ((nint) self + 4);
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) ((nint) _Right + 4) = (int) size;
  }

  internal static unsafe void iyj(std.akd* self)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  internal static unsafe void iyk(std.aev* self)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  internal static unsafe std.cfb* iyl(std.cfc* self) => (std.cfb*) self;

  /// <summary>
  /// Raw storage for 16-byte nodes. The 268435455 limit keeps count times 16 within 32 bits. One
  /// node is 16 bytes and goes through new; 256 nodes reach 4096 bytes and take the aligned path.
  /// </summary>
  internal static unsafe std.cfd* AllocatePhotoNodes(std.cfb* allocator, uint _Count)
  {
    if (_Count > 268435455U)
      _Throw_bad_array_new_length();
    uint size = _Count * 16U;
    void* memory;
    if (size >= 4096U)
      memory = (void*) _Allocate_manually_vector_aligned(size);
    else if (size != 0U)
      memory = (void*) @new(size);
    else
      memory = null;
    return (std.cfd*) memory;
  }

  internal static unsafe MTouchParameters* iyn(std.agk* self) => (MTouchParameters*) *(int*) self;

  internal static unsafe CMitoFotoInfo* iyp(std.cez* self) => (CMitoFotoInfo*) *(int*) self;

  internal static unsafe std.cfb* iyr(std.cfb* _Arg) => _Arg;

  internal static unsafe std.cfc* iys(std.cfc* self, std._One_then_variadic_args_t tag, std.cfb* _Val1)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    return self;
  }

  internal static unsafe std.cfc* iyt(std.cfc* self, std._Zero_then_variadic_args_t tag)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    return self;
  }

  internal static unsafe void iyu(std.cfd** _Obj, std.cfd** source)
  {
    *(int*) _Obj = *(int*) source;
  }

  /// <summary>
  /// Frees the 16-byte node only. The value inside it is not released; DestroyPhotoNode does that.
  /// </summary>
  internal static unsafe void DeallocatePhotoNode(std.cfb* _Al, std.cfd* _Ptr)
  {
    delete((void*) _Ptr, 16U);
  }

  /// <summary>
  /// Swaps two node pointers through their storage words.
  /// </summary>
  internal static unsafe void iyx(std.cfd** _Left, std.cfd** _Right)
  {
    std.cfd* left = (std.cfd*) *(int*) _Left;
    *(int*) _Left = *(int*) _Right;
    *(int*) _Right = (int) left;
  }

  /// <summary>
  /// Converts a node count into bytes, for example 2 into 32, after the same limit check as
  /// AllocatePhotoNodes.
  /// </summary>
  internal static uint iyy(uint _Count)
  {
    if (_Count > 268435455U)
      _Throw_bad_array_new_length();
    return _Count * 16U;
  }

  internal static unsafe std.cez* iyz(std.cez* self)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    return self;
  }

  internal static unsafe std.cfa* iza(std.cfa* self)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    return self;
  }

  /// <summary>
  /// The info object is embedded at offset 12 of the block, and only that object's destroy routine
  /// runs here.
  /// </summary>
  internal static unsafe void PhotoInfoBlockDestroy(std.cff* self)
  {
    MitoFotoInfoDestroy((CMitoFotoInfo*) ((nint) self + 12));
  }

  /// <summary>
  /// Move-constructs: both words are copied and _Right is zeroed, so the reference count stays the
  /// same.
  /// </summary>
  internal static unsafe std.cez* PhotoPointerMoveConstruct(std.cez* self, std.cez* _Right)
  {
    *(int*) self = *(int*) _Right;
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) _Right = 0;
    *(int*) ((nint) _Right + 4) = 0;
    return self;
  }

  internal static unsafe CMitoFotoInfo* izg(std.cfa* self) => (CMitoFotoInfo*) *(int*) self;

  internal static unsafe std.cfi* izh(std.cfi* self)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    return self;
  }

  /// <summary>
  /// The same node limit that AllocatePhotoNodes enforces.
  /// </summary>
  internal static unsafe uint PhotoListMaxSize(std.cey* self) => 268435455U;

  internal static unsafe std.cfb* izk(std.cfb* self) => self;

  internal static unsafe MTouchParameters* izl(std.akd* self) => (MTouchParameters*) *(int*) self;

  /// <summary>
  /// Frees a node that is still held in word 4 without destroying its value. When word 4 is zero,
  /// no node is held and nothing happens.
  /// </summary>
  internal static unsafe void izn(std.cfk* self)
  {
    uint node = (uint) *(int*) ((nint) self + 4);
    if (node != 0U)
      delete((void*) node, 16U);
  }

  internal static unsafe std.cfb* lpu(std.cey* self) => (std.cfb*) self;

  internal static unsafe uint izo(std.cfb* allocator) => 268435455U;

  internal static unsafe std.cfb* lpv(std.cfc* self) => (std.cfb*) self;

  internal static unsafe void izq(std.cfd** _Left, std.cfd** _Right)
  {
    std.cfd* left = (std.cfd*) *(int*) _Left;
    *(int*) _Left = *(int*) _Right;
    *(int*) _Right = (int) left;
  }

  internal static unsafe CMitoFotoInfo* izs(CMitoFotoInfo* _Val) => _Val;

  /// <summary>
  /// Stores the object pointer and the counter as given. The count is not incremented, so the
  /// reference passed in is taken over.
  /// </summary>
  internal static unsafe void izt(
    std.cez* self,
    CMitoFotoInfo* _Px,
    std._Ref_count_base* _Rx)
  {
    *(int*) self = (int) _Px;
    *(int*) ((nint) self + 4) = (int) _Rx;
  }

  internal static unsafe std.cez* izu(std.cez* _Arg) => _Arg;

  internal static unsafe std.cfb* izw(std.cfb* _Arg) => _Arg;

  internal static unsafe std.cfd** izx(std.cfd** _Val) => _Val;

  internal static unsafe void* izy(std.cfd** _It) => (void*) _It;

  internal static unsafe std.cfd** izz(std.cfd** _Arg) => _Arg;

  /// <summary>
  /// A node's value starts at offset 8, so its counter word is at offset 12. The reference is
  /// released first, and then the 16 bytes are freed.
  /// </summary>
  internal static unsafe void DestroyPhotoNode(std.cfb* _Al, std.cfd* _Ptr)
  {
    uint counter = (uint) *(int*) ((nint) _Ptr + 8 + 4);
    if (counter != 0U)
      _Decref(counter);
    delete((void*) _Ptr, 16U);
  }

  internal static unsafe void jab(std.cfd** _Obj)
  {
  }

  internal static unsafe void jac(std.cfd** _Obj, std.cfd** source) => *(int*) _Obj = *(int*) source;

  internal static unsafe std.cez* jad(std.cez* _Val) => _Val;

  /// <summary>
  /// Releases the reference held by the value but leaves its storage in place.
  /// </summary>
  internal static unsafe void jae(std.cfb* allocator, std.cez* _Ptr)
  {
    uint counter = (uint) *(int*) ((nint) _Ptr + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  internal static unsafe void jaf(CMitoFotoInfo* _Obj) => MitoFotoInfoDestroy(_Obj);

  internal static unsafe std.cez* jag(std.cez* _Arg) => _Arg;

  internal static unsafe void jah(std.cfa* self, std.cfa* _Right)
  {
    *(int*) self = *(int*) _Right;
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) _Right = 0;
    *(int*) ((nint) _Right + 4) = 0;
  }

  /// <summary>
  /// Destructor with a flags word. The reference is always released; bit 1 also frees the 8-byte
  /// record. For example, flags 1 releases and frees, and flags 0 only releases.
  /// </summary>
  internal static unsafe void* jai(std.cez* self, uint flags)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
    if ((flags & 1U) != 0U)
      delete((void*) self, 8U);
    return (void*) self;
  }

  /// <summary>
  /// Same flags rule for an info object: it is always destroyed, and its 156 bytes are freed only
  /// when bit 1 is set.
  /// </summary>
  internal static unsafe void* jaj(CMitoFotoInfo* self, uint flags)
  {
    MitoFotoInfoDestroy(self);
    if ((flags & 1U) != 0U)
      delete((void*) self, 156U);
    return (void*) self;
  }

  /// <summary>
  /// Word 4 is cleared before allocating, so if AllocatePhotoNodes throws, izn later finds zero and
  /// frees nothing. The allocator comes from word 0.
  /// </summary>
  internal static unsafe void jak(std.cfk* self)
  {
    *(int*) ((nint) self + 4) = 0;
    int allocator = *(int*) self;
    *(int*) ((nint) self + 4) = (int) AllocatePhotoNodes((std.cfb*) allocator, 1U);
  }

  /// <summary>
  /// Holder with an allocator in word 0 and, for now, no node in word 4.
  /// </summary>
  internal static unsafe std.cfk* jal(std.cfk* self, std.cfb* _Al_)
  {
    *(int*) self = (int) _Al_;
    *(int*) ((nint) self + 4) = 0;
    return self;
  }

  internal static unsafe std.cfd** jam(std.cfd** _Arg) => _Arg;

  internal static unsafe void jan(CMitoFotoInfo* _Obj) => MitoFotoInfoDestroy(_Obj);

  internal static unsafe std.cfd** jap(std.cfd** _Arg) => _Arg;

  internal static unsafe void* jaq(CMitoFotoInfo* _It) => (void*) _It;

  internal static unsafe void* jar(std.cez* _It) => (void*) _It;

  internal static unsafe void* @new(uint size, void* _Where, am.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(
    void* pointer,
    void* where,
    am.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// Joins the messages from the outermost exception inward, one per line. An outer "A" with an
  /// inner "B" gives "A\nB". A null exception fails at the first Message read.
  /// </summary>
  internal static string getInnerExceptionsMessages(Exception exception)
  {
    StringBuilder messages = new StringBuilder();
    messages.Append(exception.Message);
    while (exception.InnerException != null)
    {
      exception = exception.InnerException;
      messages.Append("\n");
      messages.Append(exception.Message);
    }
    return messages.ToString();
  }

  internal static unsafe std.cgt* jcn(std.cgt* self)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    return self;
  }

  internal static unsafe std.cgu* jco(std.cgu* self)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    return self;
  }

  internal static unsafe void jcq(std.cgt* self)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  internal static unsafe void jcr(std.cgv* self)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  /// <summary>
  /// Swaps both words with _Other, so neither count changes.
  /// </summary>
  internal static unsafe void jct(std.cgt* self, std.cgt* _Other)
  {
    ISqlConnectionStringBuilder* builder = (ISqlConnectionStringBuilder*) *(int*) self;
    *(int*) self = *(int*) _Other;
    *(int*) _Other = (int) builder;
    std._Ref_count_base* counter = (std._Ref_count_base*) *(int*) ((nint) self + 4);
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Other + 4);
    *(int*) ((nint) _Other + 4) = (int) counter;
  }

  /// <summary>
  /// Move-constructs: _Right ends up empty, and the count is unchanged.
  /// </summary>
  internal static unsafe std.cgt* jcn(std.cgt* self, std.cgt* _Right)
  {
    *(int*) self = *(int*) _Right;
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) _Right = 0;
    *(int*) ((nint) _Right + 4) = 0;
    return self;
  }

  internal static unsafe void jcu(std.cgu* self)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  internal static unsafe void jcv(std.cgw* self)
  {
    uint counter = (uint) *(int*) ((nint) self + 4);
    if (counter != 0U)
      _Decref(counter);
  }

  internal static unsafe void jcw(std.cgu* self, std.cgu* _Right)
  {
    ISqlConnectionStringBuilder* builder = (ISqlConnectionStringBuilder*) *(int*) self;
    *(int*) self = *(int*) _Right;
    *(int*) _Right = (int) builder;
    std._Ref_count_base* counter = (std._Ref_count_base*) *(int*) ((nint) self + 4);
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) ((nint) _Right + 4) = (int) counter;
  }

  internal static unsafe ISqlConnectionStringBuilder* jcx(std.cgt* self) => (ISqlConnectionStringBuilder*) *(int*) self;

  internal static unsafe IExeConfig* jcy(std.cgv* self) => (IExeConfig*) *(int*) self;

  internal static unsafe std.cgt* jda(std.cgt* _Arg) => _Arg;

  /// <summary>
  /// Same two-word move as jcn, returning nothing.
  /// </summary>
  internal static unsafe void jdb(std.cgu* self, std.cgu* _Right)
  {
    *(int*) self = *(int*) _Right;
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) _Right = 0;
    *(int*) ((nint) _Right + 4) = 0;
  }

  /// <summary>
  /// Swaps only the builder pointers; counter words are left alone.
  /// </summary>
  internal static unsafe void jdc(ISqlConnectionStringBuilder** _Left, ISqlConnectionStringBuilder** _Right)
  {
    ISqlConnectionStringBuilder* left = (ISqlConnectionStringBuilder*) *(int*) _Left;
    *(int*) _Left = *(int*) _Right;
    *(int*) _Right = (int) left;
  }

  /// <summary>
  /// The member at offset 104 is treated as two types at the same address: its string buffer is
  /// tidied first, and then its stream-buffer part is destroyed.
  /// </summary>
  internal static unsafe void StringStreamDestroy(detail.cgx* self)
  {
    detail.cgx* member = (detail.cgx*) ((nint) self + 104);
    StringBufferTidy((std.pb*) member);
    StreamBufferDestroy((std.ix*) member);
  }

  internal static unsafe ISqlConnectionStringBuilder* jdh(std.cgu* self) => (ISqlConnectionStringBuilder*) *(int*) self;

  internal static unsafe IExeConfig* jdi(std.cgw* self) => (IExeConfig*) *(int*) self;

  internal static unsafe ISqlConnectionStringBuilder** jdj(ISqlConnectionStringBuilder** _Arg) => _Arg;

  internal static unsafe void* @new(uint size, void* _Where, k.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(
    void* pointer,
    void* where,
    k.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// nType and nIDHelp are ignored. The box always shows an OK button with an information icon, and
  /// the return value is 0 whatever the user does.
  /// </summary>
  internal static unsafe int OltreNativeNotifierMessageBox(IOltreNativeNotifier* self, sbyte* lpszText, uint nType, uint nIDHelp)
  {
    System.Windows.MessageBox.Show(ToManagedString(lpszText), "oltre", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
    return 0;
  }

  internal static unsafe void* @new(uint size, void* _Where, ap.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(
    void* pointer,
    void* where,
    ap.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// Bottom word (offset 12) minus top word (offset 4), following the RECT layout. Top 10 and
  /// bottom 50 give 40.
  /// </summary>
  internal static unsafe int RectHeight(CRect* rect) => *(int*) ((nint) rect + 12) - *(int*) ((nint) rect + 4);

  internal static unsafe int jgt(CMDIChildWnd* self) => 0;

  /// <summary>
  /// The application object is read from the word at offset 4 of the module state.
  /// </summary>
  internal static unsafe CWinApp* AfxGetApp() => (CWinApp*) *(int*) ((nint) AfxGetModuleState() + 4);

  /// <summary>
  /// The window handle is stored at offset 32. GetWindowRect fills lpRect in screen coordinates.
  /// </summary>
  internal static unsafe void GetWindowScreenRect(CWnd* self, tagRECT* lpRect)
  {
    GetWindowRect(*(int*) ((nint) self + 32), lpRect);
  }

  /// <summary>
  /// Allocates 1192 bytes and constructs the frame in them. If construction throws, constructed is
  /// still false, and the finally block frees the block through the unwind helper. A null
  /// allocation returns null without constructing anything.
  /// </summary>
  internal static unsafe CObject* CreateDocRicambiChildFrm()
  {
    CDocRicambiChildFrm* frame = (CDocRicambiChildFrm*) @new(1192U);
    bool constructed = false;
    CDocRicambiChildFrm* result;
    try
    {
      result = frame != null ? ConstructDocRicambiChildFrm(frame) : null;
      constructed = true;
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&DeleteDocRicambiChildFrm), (void*) frame);
    }
    return (CObject*) result;
  }

  internal static unsafe CRuntimeClass* GetChildFrmBaseRuntimeClass() => CMDIChildWndRuntimeClass();

  internal static unsafe AFX_MSGMAP* DocRicambiChildFrmGetMessageMap(CDocRicambiChildFrm* self) => DocRicambiChildFrmMessageMap();

  /// <summary>
  /// The toolbar is embedded at offset 720, and the call always passes 0 as its first argument.
  /// </summary>
  internal static unsafe void DocRicambiChildFrmSetTipoCalcolo(CDocRicambiChildFrm* self, int iTipoCalcolo)
  {
    MultiStatusToolBarSetTipoCalcolo((CMultiStatusToolBar*) ((nint) self + 720), 0, iTipoCalcolo);
  }

  /// <summary>
  /// Tests the high bit of a key-state byte: 128 and 129 count as pressed, while 1 does not.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool Pressed(byte key) => (key >> 7) != 0;

  internal static unsafe void DocRicambiChildFrmSwitchView(CDocRicambiChildFrm* self)
  {
    // The second view pointer is read once here and compared with the frame's active view.
    uint secondView = (uint) *(int*) ((nint) self + 1180);
    uint firstView;
    // Toggles between the two views kept at offsets 1176 and 1180: if the second one is the
    // frame's active view, the first becomes active, otherwise the second.
    if ((nint) CFrameWndGetActiveView((CFrameWnd*) self) == (nint) (nuint) secondView)
    {
      // The second view is hidden only if a first view exists to replace it. If the first view is
      // null, nothing changes.
      if (secondView != 0U && *(int*) ((nint) self + 1176) != 0)
        CWndShowWindow(secondView, 0);
      firstView = (uint) *(int*) ((nint) self + 1176);
      if (firstView != 0U)
      {
        CWndShowWindow(firstView, 5);
        // The other view was hidden only when both views exist; the first view is shown (5) and
        // becomes the active one.
        CFrameWndSetActiveView((CFrameWnd*) self, *(int*) ((nint) self + 1176), 1);
      }
    }
    else
    {
      firstView = (uint) *(int*) ((nint) self + 1176);
      // The first view is hidden only if a second view exists to take over, which mirrors the
      // check in the other branch.
      if (firstView != 0U && secondView != 0U)
        CWndShowWindow(firstView, 0);
      // Re-read from the object rather than reusing the earlier value, so the view that is shown is
      // the one stored in the frame now.
      secondView = (uint) *(int*) ((nint) self + 1180);
      if (secondView != 0U)
      {
        // Same order as the other branch: the outgoing view is hidden (0) before the incoming one
        // is shown (5) and becomes active.
        CWndShowWindow(secondView, 5);
        CFrameWndSetActiveView((CFrameWnd*) self, *(int*) ((nint) self + 1180), 1);
      }
    }
  }

  /// <summary>
  /// Returns the address _Pos bytes past the data pointer in word 0. _Pos is not checked against
  /// the size.
  /// </summary>
  internal static unsafe byte* jht(std.cji* self, uint _Pos) => (byte*) (*(int*) self + (int) _Pos);

  internal static unsafe byte* ByteVectorData(std.cji* self) => (byte*) *(int*) self;
}
