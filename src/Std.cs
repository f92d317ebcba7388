// The STL instantiations' native layouts: 4 bytes a pointer slot, as in the 32-bit program.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Explicit layout maps only the size field; the inline characters or their block in bytes 0 to
    /// 15 and the capacity at 20 have no field, so code reaches them by offset. Size = 24 is what
    /// keeps the struct at the native width.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal struct @string
    {
        /// <summary>
        /// Counts characters without the terminating zero stored after them: a string holding "abc"
        /// reads 3 here, though four bytes are in use.
        /// </summary>
        [FieldOffset(16)]
        internal uint _Mysize;
    }

    // Byte and wide strings: characters inline or their block at 0, size at 16, capacity at 20.
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct wstring { }
    /// <summary>
    /// Has no fields, so only its 24-byte size is usable here; any member is read by offset from
    /// the struct's address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ls { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct lt { }

    // Three slots: a vector's first, last and end of storage, or a guard over a range.
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct agn { }
    /// <summary>
    /// For the vectors in this group, element count is (last - first) / element size and capacity
    /// is (end - first) / element size: first at 1000, last at 1012 and end at 1016 with 4-byte
    /// elements give 3 elements and room for 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct avu { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct bap { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cas { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cbk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cdn { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cdo { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cji { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cjk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cjn { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cjp { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct clb { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct clt { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct clw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cqo { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cqs { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cqy { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cra { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct crj { }

    // Two slots: shared pointers (object, control block), lists (head, size), optionals (value, flag), iterators over bits (word, bit), node holders (allocator, node).
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct aeu { }
    /// <summary>
    /// Each of these is two 4-byte slots with no fields. For an iterator over bits, the second slot
    /// is the bit offset inside the 32-bit word the first slot points to, so bit 35 lies in word 1
    /// at offset 3.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct aev { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct agk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct akd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct brs { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cat { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cau { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct caw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cax { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct caz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cba { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cbt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cca { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cdj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cdk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cey { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cez { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cfa { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cfc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cfi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cfk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cgt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cgu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cgv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cgw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct clc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cld { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct clk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cll { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cls { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cpp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cpr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cqa { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cqc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cqh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cqj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cql { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cqr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cqt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cqw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct crd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct crg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct crh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cri { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct crk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct crl { }

    // A bit vector (its word vector, then the bit count) and optionals whose flag is at 12.
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct bsx { }
    /// <summary>
    /// For the optionals, the value fills bytes 0 to 11, the flag sits at 12 and three padding
    /// bytes bring the size to 16. For the bit vector, the words hold the bit count rounded up to
    /// 32: 33 bits need 2 words, 8 bytes between first and last.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct clf { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct cln { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct cqg { }

    // Iterators and guards: one slot.
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cjl { }
    /// <summary>
    /// These structs reserve four bytes but declare no field, so the slot is read by treating the
    /// struct's address as a pointer to a 4-byte value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ckv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct clg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct clh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cli { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct clp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct clv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cpq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cps { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cpt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cpz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cqe { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cqf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cqv { }

    // List nodes: next 0, previous 4, value 8.
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct cfd { }
    /// <summary>
    /// The value takes the size minus the 8 bytes of links: 8 bytes here, 24 in clj, 56 in cqk and
    /// 152 in cqi.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct clj { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct cqk { }
    [StructLayout(LayoutKind.Sequential, Size = 160)] internal struct cqi { }

    // make_shared's block for a CMitoFotoInfo: the control block at 0, the object at 12.
    [StructLayout(LayoutKind.Sequential, Size = 168)] internal struct cff { }

    // Allocators and tags.
    internal struct _Container_base0 { }
    /// <summary>
    /// An empty C# struct still has sizeof 1, so none of these can stand for a zero-size native
    /// member inside a sized layout; only their names and addresses carry meaning.
    /// </summary>
    internal struct _Equal_allocators { }
    internal struct _Nontrivial_dummy_type { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Value_init_tag { }
    internal struct _Zero_then_variadic_args_t { }
    internal struct ago { }
    internal struct ake { }
    internal struct awm { }
    internal struct brm { }
    internal struct ccg { }
    internal struct ccm { }
    internal struct ccn { }
    internal struct cco { }
    internal struct cfb { }
    internal struct cjj { }
    internal struct clq { }
    internal struct clr { }
    internal struct cqp { }
    internal struct cqu { }
    internal struct cqx { }
    internal struct et { }
    internal struct in_place_t { }
    internal struct ly { }
    internal struct lz { }
    internal struct nullopt_t { }
    internal struct pb { }

    /// <summary>
    /// A control block: its table of functions at 0 (destroy the object, free the block), then the
    /// use and weak counts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct _Ref_count_base
    {
        /// <summary>
        /// Holds the address of the table as a plain int; it is never read here, but it keeps _Uses
        /// at 4 and _Weaks at 8, giving the 12 bytes Size states.
        /// </summary>
        private int table;
        /// <summary>
        /// With one shared owner and no weak ones, the counts read 1 and 1, because the owners
        /// together hold one weak count; the object is destroyed when _Uses reaches 0 and the block
        /// is freed when _Weaks reaches 0.
        /// </summary>
        internal int _Uses;
        internal int _Weaks;
    }

    // Shared pointers: the object at 0, its control block at 4.
    internal unsafe struct bpk
    {
        /// <summary>
        /// Both addresses are stored as 4-byte ints so the struct is 8 bytes with the object at 0
        /// and the block at 4; the properties below convert to and from typed pointers.
        /// </summary>
        private int myptr;
        private int mycont;

        /// <summary>
        /// Setting _Myptr changes only the object slot; the control block and its counts stay as
        /// they were, so code that swaps the object must keep _Mycont and the counts in step
        /// itself.
        /// </summary>
        internal PacchettiRicercaTargheWindowProxy* _Myptr { get => (PacchettiRicercaTargheWindowProxy*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct bpl
    {
        private int myptr;
        private int mycont;

        internal PacchettiRicercaTargheWindowProxy* _Myptr { get => (PacchettiRicercaTargheWindowProxy*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct brb
    {
        private int myptr;
        private int mycont;

        /// <summary>
        /// Pointer arithmetic on this typed pointer steps by the proxy's 20 bytes, so _Myptr + 1
        /// lies 20 bytes past _Myptr.
        /// </summary>
        internal PraticheIRepairWindowProxy* _Myptr { get => (PraticheIRepairWindowProxy*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct brc
    {
        private int myptr;
        private int mycont;

        internal PraticheIRepairWindowProxy* _Myptr { get => (PraticheIRepairWindowProxy*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct bra
    {
        private int myptr;
        private int mycont;

        /// <summary>
        /// InfocarRepair.Pratica has no fields and so a managed size of 1; this pointer is only
        /// good as an address, and _Myptr + 1 moves one byte, not one native object.
        /// </summary>
        internal InfocarRepair.Pratica* _Myptr { get => (InfocarRepair.Pratica*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct brd
    {
        private int myptr;
        private int mycont;

        internal InfocarRepair.Pratica* _Myptr { get => (InfocarRepair.Pratica*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct bre
    {
        private int myptr;
        private int mycont;

        internal InfocarRepair.Pratica* _Myptr { get => (InfocarRepair.Pratica*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct brl
    {
        private int myptr;
        private int mycont;

        internal InfocarRepair.Pratica* _Myptr { get => (InfocarRepair.Pratica*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct bpn
    {
        private int myptr;
        private int mycont;

        /// <summary>
        /// As a void* this cannot take part in C# pointer arithmetic; it must be cast to the real
        /// type before use.
        /// </summary>
        internal void* _Myptr { get => (void*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct bpo
    {
        private int myptr;
        private int mycont;

        internal void* _Myptr { get => (void*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct brj
    {
        private int myptr;
        private int mycont;

        internal void* _Myptr { get => (void*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct brk
    {
        private int myptr;
        private int mycont;

        internal void* _Myptr { get => (void*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    internal unsafe struct brp
    {
        private int myptr;
        private int mycont;

        internal void* _Myptr { get => (void*)myptr; set => myptr = (int)value; }

        internal _Ref_count_base* _Mycont { get => (_Ref_count_base*)mycont; set => mycont = (int)value; }
    }

    /// <summary>
    /// list<int> and its value part: the head node at 0, the size at 4.
    /// </summary>
    internal unsafe struct bqz
    {
        /// <summary>
        /// Address of the head node, kept as an int so the struct is 8 bytes: head at 0, size at 4.
        /// </summary>
        private int myhead;
        /// <summary>
        /// Number of elements, not counting the head node.
        /// </summary>
        internal uint _Mysize;

        /// <summary>
        /// The head is a node that holds no element: its _Next is the first element and its _Prev
        /// the last, and in an empty list both point back at the head.
        /// </summary>
        internal bro* _Myhead { get => (bro*)myhead; set => myhead = (int)value; }
    }

    internal unsafe struct brq
    {
        private int myhead;
        internal uint _Mysize;

        internal bro* _Myhead { get => (bro*)myhead; set => myhead = (int)value; }
    }

    /// <summary>
    /// A list<int> node: next 0, previous 4, value 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal unsafe struct bro
    {
        /// <summary>
        /// next and prev fill bytes 0 to 7; Size = 12 reserves the int value at 8 without a field,
        /// so it is read as *(int*)((byte*)node + 8).
        /// </summary>
        private int next;
        private int prev;

        /// <summary>
        /// Following _Next from the head visits elements in order and arrives at the head again
        /// after _Mysize steps.
        /// </summary>
        internal bro* _Next { get => (bro*)next; set => next = (int)value; }

        internal bro* _Prev { get => (bro*)prev; set => prev = (int)value; }
    }

    internal unsafe struct bqt
    {
        /// <summary>
        /// Its one slot is the node it stands on; when that node is the list's head it is the end
        /// position and holds no value.
        /// </summary>
        private int ptr;

        internal bro* _Ptr { get => (bro*)ptr; set => ptr = (int)value; }
    }

    /// <summary>
    /// A node holder: the allocator at 0, the node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal unsafe struct brx
    {
        /// <summary>
        /// Offset 0 is left for the allocator and given no field, so the node address is read from
        /// the second slot; Size = 8 keeps both slots.
        /// </summary>
        [FieldOffset(4)]
        private int ptr;

        /// <summary>
        /// A node held here is not yet linked into a list, so its _Next and _Prev are not to be
        /// walked.
        /// </summary>
        internal bro* _Ptr { get => (bro*)ptr; set => ptr = (int)value; }
    }

    internal unsafe struct brr
    {
        /// <summary>
        /// Four bytes at offset 0, ahead of the list value; declaration order sets the layout,
        /// since structs without an attribute are laid out sequentially.
        /// </summary>
        private int myval;
        /// <summary>
        /// Starts at offset 4, making the struct 12 bytes: pointer 4, head 4, size 4.
        /// </summary>
        internal brq _Mystorage;

        /// <summary>
        /// Converts the stored int to a pointer to brm; brm has no fields, so only the address is
        /// meaningful.
        /// </summary>
        internal brm* _Myval { get => (brm*)myval; set => myval = (int)value; }
    }

    /// <summary>
    /// A stream buffer's get area: start 0, next 4, end 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jf { }

    /// <summary>
    /// Declares no field; only its 12-byte size is usable, with members read by offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ix { }

    /// <summary>
    /// A string buffer: the get area, then its state bits (1: it allocated the buffer, 2: the
    /// buffer is constant).
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct pc
    {
        /// <summary>
        /// Placed right after jf's 12 bytes. A value of 3 sets both state bits, so each state is
        /// tested with its own mask, as in (_Mode &amp; 1) != 0.
        /// </summary>
        [FieldOffset(12)]
        internal int _Mode;
    }
}
