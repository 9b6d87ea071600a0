internal partial class Module1
{
    /// <summary>
    /// Returns the unit pointer stored at index n of the stream, or null when n is at or beyond the
    /// count that azf reports. With three stored units, n = 0..2 read the 4-byte slot that bfm
    /// locates, and n = 3 returns null without touching bfm.
    /// </summary>
    internal static unsafe AUnit* AUStreamAt(AUStream* stream, uint n)
    {
        int unitAddress;
        // Range check first, so bfm is only ever asked for an index below the count; an empty
        // stream (count 0) returns null for every n.
        if (Module1.azf((std.aq*)(stream)) <= n)
        {
            unitAddress = 0;
        }
        else
        {
            unitAddress = *(int*)(Module1.bfm((std.aq*)(stream), n));
        }
        AUnit* result = (AUnit*)(unitAddress);
        return result;
    }
    
    /// <summary>
    /// Returns azf's count, the same bound that AUStreamAt checks indexes against.
    /// </summary>
    internal static unsafe uint AUStreamSize(AUStream* stream)
    {
        uint result = Module1.azf((std.aq*)(stream));
        return result;
    }
    
    /// <summary>
    /// Zeroes the leading int, which DecodeBufModelInit later sets to the buffer size, and then has
    /// bfp set up the member at offset 4. The same pointer is returned so the call can be chained.
    /// </summary>
    internal static unsafe DecodeBufModel* DecodeBufModelConstruct(DecodeBufModel* model)
    {
        *(int*)(model) = 0;
        Module1.bfp((std.au*)(((nint)(model) + 4)));
        return model;
    }
    
    /// <summary>
    /// Sets only the leading size field; the member at offset 4 that the construct step prepared is
    /// left as it is.
    /// </summary>
    internal static unsafe void DecodeBufModelInit(DecodeBufModel* model, uint size)
    {
        *(int*)(model) = (int)(size);
    }
    
    /// <summary>
    /// Clears the first 8 bytes, the flag byte at 16 and the ints at 20, 48 and 52, and stores the
    /// bit-stream pointer at 12 as a 32-bit int, as every pointer field in this file is stored.
    /// Fields at other offsets are not written here.
    /// </summary>
    internal static unsafe InputStream* InputStreamConstruct(InputStream* stream, IBitStream* istream)
    {
        *(long*)(stream) = (long)(0);
        *(int*)(((nint)(stream) + 12)) = (int)(istream);
        *(sbyte*)(((nint)(stream) + 16)) = (sbyte)(0);
        *(int*)(((nint)(stream) + 20)) = 0;
        *(int*)(((nint)(stream) + 48)) = 0;
        *(int*)(((nint)(stream) + 52)) = 0;
        return stream;
    }
    
    /// <summary>
    /// Returns 0 whatever the stream holds; the stream argument is not read.
    /// </summary>
    internal static unsafe uint MuxStreamNominalRate(MuxStream* stream)
    {
        uint result = 0;
        return result;
    }
    
    /// <summary>
    /// Fills the header fields: id at 4, buffer scale at 8, buffer size at 12, zero-stuffing count
    /// at 60, zeroed ints at 64 and 68, the two caller flags at 72 and 73, and a 1 in each of the
    /// bytes at 74 and 75. MuxStreamBufferSizeCode later reads the scale and size fields written
    /// here.
    /// </summary>
    internal static unsafe void MuxStreamInit(MuxStream* stream, int strm_id, uint _buf_scale, uint buf_size, uint _zero_stuffing, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bufs_in_first, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool always_bufs)
    {
        *(int*)(((nint)(stream) + 4)) = strm_id;
        *(int*)(((nint)(stream) + 64)) = 0;
        *(int*)(((nint)(stream) + 60)) = (int)(_zero_stuffing);
        *(int*)(((nint)(stream) + 8)) = (int)(_buf_scale);
        *(int*)(((nint)(stream) + 12)) = (int)(buf_size);
        // The decode-buffer model sits at offset 16 and is given buf_size. The ElementaryStream
        // methods below address their buffer model at this same offset.
        Module1.DecodeBufModelInit((DecodeBufModel*)(((nint)(stream) + 16)), buf_size);
        *(bool*)(((nint)(stream) + 72)) = bufs_in_first;
        *(bool*)(((nint)(stream) + 73)) = always_bufs;
        *(sbyte*)(((nint)(stream) + 74)) = (sbyte)(1);
        *(sbyte*)(((nint)(stream) + 75)) = (sbyte)(1);
        *(int*)(((nint)(stream) + 68)) = 0;
    }
    
    /// <summary>
    /// Turns the stored buffer size into a size code chosen by the scale field. Scale 1 divides by
    /// 1024 and scale 0 divides by 128; any other scale gives 0. For a size of 229376, scale 1
    /// gives 224 and scale 0 gives 1792. Division truncates, so a size of 1000 at scale 0 gives 7.
    /// </summary>
    internal static unsafe uint MuxStreamBufferSizeCode(MuxStream* stream)
    {
        uint result;
        if (*(int*)(((nint)(stream) + 8)) == 1)
        {
            result = (uint)(*(int*)(((nint)(stream) + 12))) / 1024;
        }
        else if (*(int*)(((nint)(stream) + 8)) == 0)
        {
            result = (uint)(*(int*)(((nint)(stream) + 12))) / 128;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    
    /// <summary>
    /// Moves to the next access unit. bey is called with 1 first, and then ben takes a unit from
    /// the AUStream at offset 144. On success the stream keeps the new unit at 176 and copies the
    /// unit's int at offset 8 into the remaining-bytes field at 192. ElementaryStreamAUConsumed
    /// tests that field for zero, and ElementaryStreamTransportSize converts it. Returns false when
    /// ben yields null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ElementaryStreamNextAU(ElementaryStream* stream)
    {
        Module1.bey(stream, 1);
        AUnit* unit = Module1.ben((AUStream*)(((nint)(stream) + 144)));
        bool found;
        if (unit != null)
        {
            // The stream owns the unit it holds, so the previous one is deleted before its pointer
            // is overwritten. On the very first call the field is zero and nothing is deleted.
            if (*(int*)(((nint)(stream) + 176)) != 0)
            {
                Module1.delete((void*)(*(int*)(((nint)(stream) + 176))));
            }
            *(int*)(((nint)(stream) + 176)) = (int)(unit);
            *(int*)(((nint)(stream) + 192)) = *(int*)(((nint)(unit) + 8));
            found = true;
        }
        else
        {
            *(int*)(((nint)(stream) + 192)) = 0;
            // On exhaustion only the remaining-bytes field is cleared, so
            // ElementaryStreamAUConsumed reports true. The unit pointer at 176 is not changed on
            // this path.
            found = false;
        }
        return found;
    }
    
    /// <summary>
    /// Calls bey with n first, then returns the nth unit through AUStreamAt. An index at or past
    /// the stored count gives null rather than a read.
    /// </summary>
    internal static unsafe AUnit* ElementaryStreamLookupAU(ElementaryStream* stream, uint n)
    {
        Module1.bey(stream, n);
        AUnit* result = Module1.AUStreamAt((AUStream*)(((nint)(stream) + 144)), n);
        return result;
    }
    
    /// <summary>
    /// With r the remaining bytes at 192, p the per-sector payload at 56 and s the
    /// sector_transport_size, the result is (r / p) * s + r % p + (s - p). For example, r = 5000, p
    /// = 2000 and s = 2048 give 2 * 2048 + 1000 + 48 = 5144. p must be nonzero, because uint
    /// division by zero throws. s is expected to be at least p, otherwise the unsigned s - p wraps.
    /// </summary>
    internal static unsafe uint ElementaryStreamTransportSize(ElementaryStream* stream, uint sector_transport_size)
    {
        uint result = ((uint)(*(int*)(((nint)(stream) + 192))) / (uint)(*(int*)(((nint)(stream) + 56)))) * sector_transport_size + ((uint)(*(int*)(((nint)(stream) + 192))) % (uint)(*(int*)(((nint)(stream) + 56)))) + (sector_transport_size - (uint)(*(int*)(((nint)(stream) + 56))));
        return result;
    }
    
    /// <summary>
    /// Widens the recorded range so that it includes bcm's current value for the model at 16. The
    /// low mark is kept at 204 and the high mark at 208. With low 100, high 500 and bcm giving 600,
    /// the range becomes 100..600. With bcm giving 50 instead, it becomes 50..500. Both comparisons
    /// are unsigned.
    /// </summary>
    internal static unsafe void ElementaryStreamUpdateBufferRange(ElementaryStream* stream)
    {
        uint maxUsed;
        uint minUsed;
        // Low mark: the smaller of the stored value and bcm's value.
        if ((uint)(*(int*)(((nint)(stream) + 204))) < Module1.bcm((DecodeBufModel*)(((nint)(stream) + 16))))
        {
            minUsed = (uint)(*(int*)(((nint)(stream) + 204)));
        }
        else
        {
            minUsed = Module1.bcm((DecodeBufModel*)(((nint)(stream) + 16)));
        }
        *(int*)(((nint)(stream) + 204)) = (int)(minUsed);
        // High mark: the larger of the stored value and bcm's value.
        if ((uint)(*(int*)(((nint)(stream) + 208))) > Module1.bcm((DecodeBufModel*)(((nint)(stream) + 16))))
        {
            maxUsed = (uint)(*(int*)(((nint)(stream) + 208)));
        }
        else
        {
            maxUsed = Module1.bcm((DecodeBufModel*)(((nint)(stream) + 16)));
        }
        *(int*)(((nint)(stream) + 208)) = (int)(maxUsed);
    }
    
    internal static unsafe void ElementaryStreamBufferClean(ElementaryStream* stream)
    {
        // Passes the buffer model at offset 16 to bcl; nothing else in the stream is touched.
        Module1.bcl((DecodeBufModel*)(((nint)(stream) + 16)));
    }
    
    internal static unsafe void ElementaryStreamBufferCleanTo(ElementaryStream* stream, long SCR)
    {
        // The SCR value goes unchanged to bcj, together with the same buffer model at offset 16.
        Module1.bcj((DecodeBufModel*)(((nint)(stream) + 16)), SCR);
    }
    
    /// <summary>
    /// True exactly when the remaining-bytes field at 192 is zero. That happens after
    /// ElementaryStreamNextAU finds no unit, or when a fetched unit's own count was zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ElementaryStreamAUConsumed(ElementaryStream* stream)
    {
         int flag;
        if (*(int*)(((nint)(stream) + 192)) == 0)
        {
             flag = 1;
        }
        else
        {
             flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    
    /// <summary>
    /// Stores the 64-bit delay at 184. No method in this file reads that field back.
    /// </summary>
    internal static unsafe void ElementaryStreamSetTimestampDelay(ElementaryStream* stream, long timestamp_delay)
    {
        *(long*)(((nint)(stream) + 184)) = timestamp_delay;
    }
    
    /// <summary>
    /// Writes nothing and returns self, so the object keeps whatever bytes it already had.
    /// </summary>
    internal static unsafe std.av* AvConstruct(std.av* self)
    {
        return self;
    }
    
    internal static unsafe std.ba* BaConstruct(std.ba* self)
    {
        return self;
    }
    
    /// <summary>
    /// Reinterprets the iterator as std.at and lets AtAdvance do the bounds check. The offset is
    /// passed unscaled.
    /// </summary>
    internal static unsafe std.ar* ArAdvance(std.ar* iterator, int _Off)
    {
        Module1.AtAdvance((std.at*)(iterator), _Off);
        std.ar* result = iterator;
        return result;
    }
    
    /// <summary>
    /// Adds _Off directly to the position at +4, with no element-size scaling. The new position
    /// must stay within [container+24, container+24 + container+28]. Example: with a base of
    /// 0x1000, a count of 16 and the position at 0x100C, _Off 4 reaches 0x1010, the end, and is
    /// accepted, while _Off 5 is rejected.
    /// </summary>
    internal static unsafe std.at* AtAdvance(std.at* iterator, int _Off)
    {
        // axm must confirm that the iterator is attached to a container, because the bounds below
        // are read through axk from that container.
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))))
        {
            Module1._invalid_parameter_noinfo();
        }
        // Both bounds are compared as unsigned values, so a negative _Off that lands before the
        // base fails the lower test.
        if (((uint)(*(int*)(((nint)(iterator) + 4)) + _Off) > (uint)(*(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 24)) + *(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 28))))
            || ((uint)(*(int*)(((nint)(iterator) + 4)) + _Off) < (uint)(*(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 24)))))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)(((nint)(iterator) + 4)) = *(int*)(((nint)(iterator) + 4)) + _Off;
        std.at* result = iterator;
        return result;
    }
    
    /// <summary>
    /// The allocator argument is not read; the whole request goes to bge with the count and a zero
    /// second argument.
    /// </summary>
    internal static unsafe std._Aux_cont* BmAllocate(std.bm* allocator, uint _Count)
    {
        std._Aux_cont* result = Module1.bge(_Count, 0);
        return result;
    }
    
    /// <summary>
    /// Conversion constructors like this one write nothing to self and ignore the source allocator.
    /// </summary>
    internal static unsafe std.bn* BnConstructFromAv(std.bn* self, std.av* other)
    {
        return self;
    }
    
    internal static unsafe std.bo* BoConstructFromBa(std.bo* self, std.ba* other)
    {
        return self;
    }
    
    internal static unsafe std.bm* BmConstructFromAv(std.bm* self, std.av* other)
    {
        return self;
    }
    
    internal static unsafe std.bm* BmConstructFromBa(std.bm* self, std.ba* other)
    {
        return self;
    }
    
    /// <summary>
    /// bbv sets up the BitStreamBuffering base part first. After it, the longs at 16, 32 and 48 are
    /// cleared, the int at 40 is set to 8 and the byte at 56 to 1.
    /// </summary>
    internal static unsafe IBitStreamUndo* BitStreamUndoConstruct(IBitStreamUndo* stream)
    {
        Module1.bbv((BitStreamBuffering*)(stream));
        *(long*)(((nint)(stream) + 16)) = (long)(0);
        *(long*)(((nint)(stream) + 32)) = (long)(0);
        *(int*)(((nint)(stream) + 40)) = 8;
        *(long*)(((nint)(stream) + 48)) = (long)(0);
        *(sbyte*)(((nint)(stream) + 56)) = (sbyte)(1);
        return stream;
    }
    
    /// <summary>
    /// Stores the bit-stream pointer at 0 as a 32-bit int and the kind code at 4; nothing else is
    /// written.
    /// </summary>
    internal static unsafe JobStream* JobStreamConstruct(JobStream* job, IBitStream* _bs, int _kind)
    {
        *(int*)(job) = (int)(_bs);
        *(int*)(((nint)(job) + 4)) = _kind;
        return job;
    }
    
    /// <summary>
    /// The job, LPCM, video and bit-stream vectors all share one layout. Offset 8 holds the
    /// allocator, +12 the first element, +16 one past the last element and +20 the end of storage,
    /// and each element is a 4-byte pointer. The begin iterator wraps +12, checked against this
    /// same vector.
    /// </summary>
    internal static unsafe std.fn* JobVectorBegin(std.fl* vector, std.fn* iterator)
    {
        Module1.JobIteratorConstruct(iterator, (JobStream**)(*(int*)(((nint)(vector) + 12))), (std._Container_base_aux*)(vector));
        std.fn* result = iterator;
        return result;
    }
    
    /// <summary>
    /// The end iterator wraps +16; the iterator constructor accepts it because it allows the
    /// past-the-end position.
    /// </summary>
    internal static unsafe std.fn* JobVectorEnd(std.fl* vector, std.fn* iterator)
    {
        Module1.JobIteratorConstruct(iterator, (JobStream**)(*(int*)(((nint)(vector) + 16))), (std._Container_base_aux*)(vector));
        std.fn* result = iterator;
        return result;
    }
    
    /// <summary>
    /// Element count is the byte distance between first and last divided by 4. For first 0x2000 and
    /// last 0x200C this gives 3, and an empty vector with both fields null gives 0.
    /// </summary>
    internal static unsafe uint LpcmVectorSize(std.fo* vector)
    {
        uint result = (uint)((*(int*)(((nint)(vector) + 16)) - *(int*)(((nint)(vector) + 12))) >> 2);
        return result;
    }
    
    internal static unsafe uint VideoVectorSize(std.fp* vector)
    {
        uint result = (uint)((*(int*)(((nint)(vector) + 16)) - *(int*)(((nint)(vector) + 12))) >> 2);
        return result;
    }
    
    /// <summary>
    /// The index must be below the current size, so a past-the-end index is rejected. The result is
    /// the slot's address, first + 4 * _Pos, not the element it holds.
    /// </summary>
    internal static unsafe VideoParams** VideoVectorAt(std.fp* vector, uint _Pos)
    {
        if (_Pos >= Module1.VideoVectorSize(vector))
        {
            Module1._invalid_parameter_noinfo();
        }
        VideoParams** result = (VideoParams**)(*(int*)(((nint)(vector) + 12)) + (int)(_Pos * 4));
        return result;
    }
    
    /// <summary>
    /// Builds an iterator that is detached and has a zero position, through the const iterator
    /// constructor.
    /// </summary>
    internal static unsafe std.fn* JobIteratorConstruct(std.fn* iterator)
    {
        Module1.JobConstIteratorConstruct((std.fc*)(iterator));
        return iterator;
    }
    
    /// <summary>
    /// The inherited check rejects a detached iterator and one at or beyond the container's last
    /// element.
    /// </summary>
    internal static unsafe JobStream** JobIteratorDeref(std.fn* iterator)
    {
        JobStream** result = Module1.JobConstIteratorDeref((std.fc*)(iterator));
        return result;
    }
    
    internal static unsafe std.fn* JobIteratorIncrement(std.fn* iterator)
    {
        Module1.JobConstIteratorIncrement((std.fc*)(iterator));
        std.fn* result = iterator;
        return result;
    }
    
    /// <summary>
    /// Both iterators must pass axl, meaning they belong to the same container, before their raw
    /// positions at +4 are compared as unsigned addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool JobConstIteratorLess(std.fc* iterator, std.fc* _Right)
    {
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))) || !Module1.axl(((std._Iterator_base_aux*)(iterator)), ((std._Iterator_base_aux*)(_Right))))
        {
            Module1._invalid_parameter_noinfo();
        }
         int flag;
        if ((uint)(*(int*)(((nint)(iterator) + 4))) < (uint)(*(int*)(((nint)(_Right) + 4))))
        {
             flag = 1;
        }
        else
        {
             flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    
    internal static unsafe uint BitStreamVectorSize(std.fm* vector)
    {
        uint result = (uint)((*(int*)(((nint)(vector) + 16)) - *(int*)(((nint)(vector) + 12))) >> 2);
        return result;
    }
    
    /// <summary>
    /// Same checked indexing as VideoVectorAt: the index is checked against the current size, and
    /// the slot address first + 4 * _Pos is returned.
    /// </summary>
    internal static unsafe IBitStream** BitStreamVectorAt(std.fm* vector, uint _Pos)
    {
        if (_Pos >= Module1.BitStreamVectorSize(vector))
        {
            Module1._invalid_parameter_noinfo();
        }
        IBitStream** result = (IBitStream**)(*(int*)(((nint)(vector) + 12)) + (int)(_Pos * 4));
        return result;
    }
    
    /// <summary>
    /// Destruction is handed to bhv on the same object seen as std.gc; FxDestruct and GbDestruct
    /// below follow the same pattern with bie and bin.
    /// </summary>
    internal static unsafe void FtDestruct(std.ft* self)
    {
        Module1.bhv((std.gc*)(self));
    }
    
    internal static unsafe void FxDestruct(std.fx* self)
    {
        Module1.bie((std.ge*)(self));
    }
    
    internal static unsafe void GbDestruct(std.gb* self)
    {
        Module1.bin((std.gg*)(self));
    }
    
    /// <summary>
    /// Capacity counts allocated slots, (end - first) / 4, and gives 0 when first is null. A vector
    /// bought for 8 slots at 0x4000 has its end at 0x4020, so the capacity is 8.
    /// </summary>
    internal static unsafe uint JobVectorCapacity(std.fl* vector)
    {
         int count;
        if (*(int*)(((nint)(vector) + 12)) == 0)
        {
             count = 0;
        }
        else
        {
             count = (*(int*)(((nint)(vector) + 20)) - *(int*)(((nint)(vector) + 12))) >> 2;
        }
        uint result = ((uint)((uint)(count)));
        return result;
    }
    
    internal static unsafe uint JobVectorSize(std.fl* vector)
    {
        uint result = (uint)((*(int*)(((nint)(vector) + 16)) - *(int*)(((nint)(vector) + 12))) >> 2);
        return result;
    }
    
    /// <summary>
    /// Allocates storage for an empty vector. All three pointers are nulled first, so a zero
    /// capacity leaves a valid empty vector and returns false. A capacity above JobVectorMaxSize
    /// goes to bix. Otherwise first and last point at the new block and end is first + 4 *
    /// _Capacity.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool JobVectorBuy(std.fl* vector, uint _Capacity)
    {
        *(int*)(((nint)(vector) + 12)) = 0;
        *(int*)(((nint)(vector) + 16)) = 0;
        *(int*)(((nint)(vector) + 20)) = 0;
        bool result;
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            if (Module1.JobVectorMaxSize(vector) < _Capacity)
            {
                Module1.bix();
            }
            else
            {
                *(int*)(((nint)(vector) + 12)) = (int)(Module1.JobAllocatorAllocate((std.fq*)(((nint)(vector) + 8)), _Capacity));
                *(int*)(((nint)(vector) + 16)) = *(int*)(((nint)(vector) + 12));
                *(int*)(((nint)(vector) + 20)) = *(int*)(((nint)(vector) + 12)) + ((int)(_Capacity) * 4);
            }
            // true is returned after either branch, including the one that calls bix.
            result = true;
        }
        return result;
    }
    
    /// <summary>
    /// Element teardown is delegated to bkq with the vector's allocator at offset 8.
    /// </summary>
    internal static unsafe void JobVectorDestroyRange(std.fl* vector, JobStream** _First, JobStream** _Last)
    {
        Module1.bkq(_First, _Last, (std.fq*)(((nint)(vector) + 8)));
    }
    
    /// <summary>
    /// Releases the storage: bkq tears down the live range [first, last), then the whole block is
    /// freed with its slot count, (end - first) / 4. The three pointers are nulled in every case,
    /// so a second call does nothing.
    /// </summary>
    internal static unsafe void JobVectorTidy(std.fl* vector)
    {
        if (*(int*)(((nint)(vector) + 12)) != 0)
        {
            Module1.JobVectorDestroyRange(vector, (JobStream**)(*(int*)(((nint)(vector) + 12))), (JobStream**)(*(int*)(((nint)(vector) + 16))));
            Module1.JobAllocatorDeallocate((std.fq*)(((nint)(vector) + 8)), (JobStream**)(*(int*)(((nint)(vector) + 12))), (uint)((*(int*)(((nint)(vector) + 20)) - *(int*)(((nint)(vector) + 12))) >> 2));
        }
        *(int*)(((nint)(vector) + 12)) = 0;
        *(int*)(((nint)(vector) + 16)) = 0;
        *(int*)(((nint)(vector) + 20)) = 0;
    }
    
    /// <summary>
    /// bkr writes _Count copies of *_Val starting at _Ptr. The return value is the slot just after
    /// them, _Ptr + 4 * _Count, so the caller can set last from it.
    /// </summary>
    internal static unsafe JobStream** JobVectorFill(std.fl* vector, JobStream** _Ptr, uint _Count, JobStream** _Val)
    {
        Module1.bkr(_Ptr, _Count, _Val, (std.fq*)(((nint)(vector) + 8)));
        JobStream** result = (JobStream**)(((nint)(_Ptr)) + (int)(_Count * 4));
        return result;
    }
    
    internal static unsafe std.fq* JobAllocatorConstruct(std.fq* allocator)
    {
        return allocator;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.fq* JobAllocatorConstruct(std.fq* allocator, std.fq* other)
    {
        return allocator;
    }
    
    /// <summary>
    /// Same rule as JobVectorCapacity: 0 while no storage exists, otherwise (end - first) / 4.
    /// </summary>
    internal static unsafe uint LpcmVectorCapacity(std.fo* vector)
    {
         int count;
        if (*(int*)(((nint)(vector) + 12)) == 0)
        {
             count = 0;
        }
        else
        {
             count = (*(int*)(((nint)(vector) + 20)) - *(int*)(((nint)(vector) + 12))) >> 2;
        }
        uint result = ((uint)((uint)(count)));
        return result;
    }
    
    internal static unsafe std.gd* LpcmVectorEnd(std.fo* vector, std.gd* iterator)
    {
        Module1.LpcmIteratorConstruct(iterator, (LpcmParams**)(*(int*)(((nint)(vector) + 16))), (std._Container_base_aux*)(vector));
        std.gd* result = iterator;
        return result;
    }
    
    /// <summary>
    /// Same steps as JobVectorBuy, with LpcmVectorMaxSize as the limit and bjf called on overflow.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LpcmVectorBuy(std.fo* vector, uint _Capacity)
    {
        *(int*)(((nint)(vector) + 12)) = 0;
        *(int*)(((nint)(vector) + 16)) = 0;
        *(int*)(((nint)(vector) + 20)) = 0;
        bool result;
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            if (Module1.LpcmVectorMaxSize(vector) < _Capacity)
            {
                Module1.bjf();
            }
            else
            {
                *(int*)(((nint)(vector) + 12)) = (int)(Module1.LpcmAllocatorAllocate((std.fu*)(((nint)(vector) + 8)), _Capacity));
                *(int*)(((nint)(vector) + 16)) = *(int*)(((nint)(vector) + 12));
                *(int*)(((nint)(vector) + 20)) = *(int*)(((nint)(vector) + 12)) + ((int)(_Capacity) * 4);
            }
            result = true;
        }
        return result;
    }
    
    /// <summary>
    /// Same order as JobVectorTidy: tear down [first, last), free the full capacity, then null all
    /// three pointers.
    /// </summary>
    internal static unsafe void LpcmVectorTidy(std.fo* vector)
    {
        if (*(int*)(((nint)(vector) + 12)) != 0)
        {
            Module1.LpcmVectorDestroyRange(vector, (LpcmParams**)(*(int*)(((nint)(vector) + 12))), (LpcmParams**)(*(int*)(((nint)(vector) + 16))));
            Module1.LpcmAllocatorDeallocate((std.fu*)(((nint)(vector) + 8)), (LpcmParams**)(*(int*)(((nint)(vector) + 12))), (uint)((*(int*)(((nint)(vector) + 20)) - *(int*)(((nint)(vector) + 12))) >> 2));
        }
        *(int*)(((nint)(vector) + 12)) = 0;
        *(int*)(((nint)(vector) + 16)) = 0;
        *(int*)(((nint)(vector) + 20)) = 0;
    }
    
    /// <summary>
    /// Fills through bks and returns the slot just past the filled range.
    /// </summary>
    internal static unsafe LpcmParams** LpcmVectorFill(std.fo* vector, LpcmParams** _Ptr, uint _Count, LpcmParams** _Val)
    {
        Module1.bks(_Ptr, _Count, _Val, (std.fu*)(((nint)(vector) + 8)));
        LpcmParams** result = (LpcmParams**)(((nint)(_Ptr)) + (int)(_Count * 4));
        return result;
    }
    
    internal static unsafe std.fu* LpcmAllocatorConstruct(std.fu* allocator)
    {
        return allocator;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.fu* LpcmAllocatorConstruct(std.fu* allocator, std.fu* other)
    {
        return allocator;
    }
    
    internal static unsafe uint VideoVectorCapacity(std.fp* vector)
    {
         int count;
        if (*(int*)(((nint)(vector) + 12)) == 0)
        {
             count = 0;
        }
        else
        {
             count = (*(int*)(((nint)(vector) + 20)) - *(int*)(((nint)(vector) + 12))) >> 2;
        }
        uint result = ((uint)((uint)(count)));
        return result;
    }
    
    internal static unsafe std.gf* VideoVectorEnd(std.fp* vector, std.gf* iterator)
    {
        Module1.VideoIteratorConstruct(iterator, (VideoParams**)(*(int*)(((nint)(vector) + 16))), (std._Container_base_aux*)(vector));
        std.gf* result = iterator;
        return result;
    }
    
    /// <summary>
    /// Same steps as JobVectorBuy, with VideoVectorMaxSize as the limit and bjn called on overflow.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool VideoVectorBuy(std.fp* vector, uint _Capacity)
    {
        *(int*)(((nint)(vector) + 12)) = 0;
        *(int*)(((nint)(vector) + 16)) = 0;
        *(int*)(((nint)(vector) + 20)) = 0;
        bool result;
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            if (Module1.VideoVectorMaxSize(vector) < _Capacity)
            {
                Module1.bjn();
            }
            else
            {
                *(int*)(((nint)(vector) + 12)) = (int)(Module1.VideoAllocatorAllocate((std.fy*)(((nint)(vector) + 8)), _Capacity));
                *(int*)(((nint)(vector) + 16)) = *(int*)(((nint)(vector) + 12));
                *(int*)(((nint)(vector) + 20)) = *(int*)(((nint)(vector) + 12)) + ((int)(_Capacity) * 4);
            }
            result = true;
        }
        return result;
    }
    
    /// <summary>
    /// Same order as JobVectorTidy, using blf for teardown and VideoAllocatorDeallocate for the
    /// block.
    /// </summary>
    internal static unsafe void VideoVectorTidy(std.fp* vector)
    {
        if (*(int*)(((nint)(vector) + 12)) != 0)
        {
            Module1.VideoVectorDestroyRange(vector, (VideoParams**)(*(int*)(((nint)(vector) + 12))), (VideoParams**)(*(int*)(((nint)(vector) + 16))));
            Module1.VideoAllocatorDeallocate((std.fy*)(((nint)(vector) + 8)), (VideoParams**)(*(int*)(((nint)(vector) + 12))), (uint)((*(int*)(((nint)(vector) + 20)) - *(int*)(((nint)(vector) + 12))) >> 2));
        }
        *(int*)(((nint)(vector) + 12)) = 0;
        *(int*)(((nint)(vector) + 16)) = 0;
        *(int*)(((nint)(vector) + 20)) = 0;
    }
    
    /// <summary>
    /// Fills through bkt and returns _Ptr + 4 * _Count.
    /// </summary>
    internal static unsafe VideoParams** VideoVectorFill(std.fp* vector, VideoParams** _Ptr, uint _Count, VideoParams** _Val)
    {
        Module1.bkt(_Ptr, _Count, _Val, (std.fy*)(((nint)(vector) + 8)));
        VideoParams** result = (VideoParams**)(((nint)(_Ptr)) + (int)(_Count * 4));
        return result;
    }
    
    internal static unsafe std.fy* VideoAllocatorConstruct(std.fy* allocator)
    {
        return allocator;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.fy* VideoAllocatorConstruct(std.fy* allocator, std.fy* other)
    {
        return allocator;
    }
    
    internal static unsafe std.fn* JobIteratorConstruct(std.fn* iterator, JobStream** _Ptr, std._Container_base_aux* _Pvector)
    {
        Module1.JobConstIteratorConstruct((std.fc*)(iterator), _Ptr, _Pvector);
        return iterator;
    }
    
    /// <summary>
    /// Attaches no container and sets the position to zero, so the iterator stays unusable until
    /// another constructor attaches it.
    /// </summary>
    internal static unsafe std.fc* JobConstIteratorConstruct(std.fc* iterator)
    {
        Module1.JobCheckedIteratorConstruct((std.gh*)(iterator));
        *(int*)(((nint)(iterator) + 4)) = 0;
        return iterator;
    }
    
    /// <summary>
    /// The position must be below the container's last pointer at +16, so dereferencing end is
    /// rejected. The result is the stored position itself, the address of the element slot.
    /// </summary>
    internal static unsafe JobStream** JobConstIteratorDeref(std.fc* iterator)
    {
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))))
        {
            Module1._invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)(((nint)(iterator) + 4))) >= (uint)(*(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 16))))
        {
            Module1._invalid_parameter_noinfo();
        }
        JobStream** result = (JobStream**)(*(int*)(((nint)(iterator) + 4)));
        return result;
    }
    
    /// <summary>
    /// Uses the same check as dereference, so stepping from the end position is rejected. A valid
    /// step moves the position by 4 bytes, one pointer slot.
    /// </summary>
    internal static unsafe std.fc* JobConstIteratorIncrement(std.fc* iterator)
    {
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))))
        {
            Module1._invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)(((nint)(iterator) + 4))) >= (uint)(*(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 16))))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)(((nint)(iterator) + 4)) = *(int*)(((nint)(iterator) + 4)) + 4;
        std.fc* result = iterator;
        return result;
    }
    
    /// <summary>
    /// Returns the negation of JobConstIteratorEqual, so it shares that method's same-container
    /// check.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool JobConstIteratorNotEqual(std.fc* iterator, std.fc* _Right)
    {
         int flag;
        if (!Module1.JobConstIteratorEqual(iterator, _Right))
        {
             flag = 1;
        }
        else
        {
             flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    
    internal static unsafe std.gh* JobCheckedIteratorConstruct(std.gh* iterator)
    {
        Module1.JobIteratorBaseConstruct((std.gi*)(iterator));
        return iterator;
    }
    
    /// <summary>
    /// axi sets up the checked-iterator base; the Lpcm and Video base constructors below do the
    /// same.
    /// </summary>
    internal static unsafe std.gi* JobIteratorBaseConstruct(std.gi* iterator)
    {
        Module1.axi(((std._Iterator_base_aux*)(iterator)));
        return iterator;
    }
    
    internal static unsafe uint JobVectorMaxSize(std.fl* vector)
    {
        uint result = Module1.JobAllocatorMaxSize((std.fq*)(((nint)(vector) + 8)));
        return result;
    }
    
    /// <summary>
    /// The count is not used; the block is released with delete.
    /// </summary>
    internal static unsafe void JobAllocatorDeallocate(std.fq* allocator, JobStream** _Ptr, uint count)
    {
        Module1.delete(_Ptr);
    }
    
    /// <summary>
    /// The allocator argument is not read; bky receives the count and a zero second argument.
    /// </summary>
    internal static unsafe JobStream** JobAllocatorAllocate(std.fq* allocator, uint _Count)
    {
        JobStream** result = Module1.bky(_Count, 0);
        return result;
    }
    
    internal static unsafe std.gd* LpcmVectorBegin(std.fo* vector, std.gd* iterator)
    {
        Module1.LpcmIteratorConstruct(iterator, (LpcmParams**)(*(int*)(((nint)(vector) + 12))), (std._Container_base_aux*)(vector));
        std.gd* result = iterator;
        return result;
    }
    
    internal static unsafe uint LpcmVectorMaxSize(std.fo* vector)
    {
        uint result = Module1.LpcmAllocatorMaxSize((std.fu*)(((nint)(vector) + 8)));
        return result;
    }
    
    internal static unsafe void LpcmVectorDestroyRange(std.fo* vector, LpcmParams** _First, LpcmParams** _Last)
    {
        Module1.bkz(_First, _Last, (std.fu*)(((nint)(vector) + 8)));
    }
    
    internal static unsafe void LpcmAllocatorDeallocate(std.fu* allocator, LpcmParams** _Ptr, uint count)
    {
        Module1.delete(_Ptr);
    }
    
    internal static unsafe LpcmParams** LpcmAllocatorAllocate(std.fu* allocator, uint _Count)
    {
        LpcmParams** result = Module1.ble(_Count, 0);
        return result;
    }
    
    internal static unsafe std.gf* VideoVectorBegin(std.fp* vector, std.gf* iterator)
    {
        Module1.VideoIteratorConstruct(iterator, (VideoParams**)(*(int*)(((nint)(vector) + 12))), (std._Container_base_aux*)(vector));
        std.gf* result = iterator;
        return result;
    }
    
    internal static unsafe uint VideoVectorMaxSize(std.fp* vector)
    {
        uint result = Module1.VideoAllocatorMaxSize((std.fy*)(((nint)(vector) + 8)));
        return result;
    }
    
    internal static unsafe void VideoVectorDestroyRange(std.fp* vector, VideoParams** _First, VideoParams** _Last)
    {
        Module1.blf(_First, _Last, (std.fy*)(((nint)(vector) + 8)));
    }
    
    internal static unsafe void VideoAllocatorDeallocate(std.fy* allocator, VideoParams** _Ptr, uint count)
    {
        Module1.delete(_Ptr);
    }
    
    internal static unsafe VideoParams** VideoAllocatorAllocate(std.fy* allocator, uint _Count)
    {
        VideoParams** result = Module1.blk(_Count, 0);
        return result;
    }
    
    /// <summary>
    /// Rejects a null container and any pointer outside [first, last] of that container. One past
    /// the last element is allowed, which is what the End methods pass. The iterator is attached
    /// through axj only after the check, and then the position is stored.
    /// </summary>
    internal static unsafe std.fc* JobConstIteratorConstruct(std.fc* iterator, JobStream** _Ptr, std._Container_base_aux* _Pvector)
    {
        Module1.JobCheckedIteratorConstruct((std.gh*)(iterator));
        if ((_Pvector == null) || ((uint)(*(int*)(((nint)(_Pvector) + 12))) > (uint)(((nint)(_Ptr)))) || !(((uint)(((nint)(_Ptr)))) <= (uint)(*(int*)(((nint)(_Pvector) + 16)))))
        {
            Module1._invalid_parameter_noinfo();
        }
        Module1.axj(((std._Iterator_base_aux*)(iterator)), _Pvector);
        *(int*)(((nint)(iterator) + 4)) = (int)(_Ptr);
        return iterator;
    }
    
    /// <summary>
    /// Distance in elements. The iterators must be attached and share a container, the byte
    /// difference is taken, and an arithmetic shift divides it by 4. Positions 0x2010 and 0x2004
    /// give 3; swapped, they give -3.
    /// </summary>
    internal static unsafe int JobConstIteratorDifference(std.fc* iterator, std.fc* _Right)
    {
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))) || !Module1.axl(((std._Iterator_base_aux*)(iterator)), ((std._Iterator_base_aux*)(_Right))))
        {
            Module1._invalid_parameter_noinfo();
        }
        int result = (int)((uint)(*(int*)(((nint)(iterator) + 4)) - *(int*)(((nint)(_Right) + 4)))) >> 2;
        return result;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool JobConstIteratorEqual(std.fc* iterator, std.fc* _Right)
    {
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))) || !Module1.axl(((std._Iterator_base_aux*)(iterator)), ((std._Iterator_base_aux*)(_Right))))
        {
            Module1._invalid_parameter_noinfo();
        }
         int flag;
        if (*(int*)(((nint)(iterator) + 4)) == *(int*)(((nint)(_Right) + 4)))
        {
             flag = 1;
        }
        else
        {
             flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    
    internal static unsafe std.gd* LpcmIteratorConstruct(std.gd* iterator, LpcmParams** _Ptr, std._Container_base_aux* _Pvector)
    {
        Module1.LpcmConstIteratorConstruct((std.fj*)(iterator), _Ptr, _Pvector);
        return iterator;
    }
    
    /// <summary>
    /// Same element-distance rule as JobConstIteratorDifference, applied to LPCM iterators.
    /// </summary>
    internal static unsafe int LpcmConstIteratorDifference(std.fj* iterator, std.fj* _Right)
    {
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))) || !Module1.axl(((std._Iterator_base_aux*)(iterator)), ((std._Iterator_base_aux*)(_Right))))
        {
            Module1._invalid_parameter_noinfo();
        }
        int result = (int)((uint)(*(int*)(((nint)(iterator) + 4)) - *(int*)(((nint)(_Right) + 4)))) >> 2;
        return result;
    }
    
    internal static unsafe std.gf* VideoIteratorConstruct(std.gf* iterator, VideoParams** _Ptr, std._Container_base_aux* _Pvector)
    {
        Module1.VideoConstIteratorConstruct((std.fk*)(iterator), _Ptr, _Pvector);
        return iterator;
    }
    
    internal static unsafe int VideoConstIteratorDifference(std.fk* iterator, std.fk* _Right)
    {
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))) || !Module1.axl(((std._Iterator_base_aux*)(iterator)), ((std._Iterator_base_aux*)(_Right))))
        {
            Module1._invalid_parameter_noinfo();
        }
        int result = (int)((uint)(*(int*)(((nint)(iterator) + 4)) - *(int*)(((nint)(_Right) + 4)))) >> 2;
        return result;
    }
    
    /// <summary>
    /// Returns the fixed limit 1073741823. The constant is positive, so the clamp-to-1 branch is
    /// never taken.
    /// </summary>
    internal static unsafe uint JobAllocatorMaxSize(std.fq* allocator)
    {
        uint maxCount = 1073741823;
        uint clamped;
        if (((uint)(maxCount)) > 0)
        {
            clamped = ((uint)(maxCount));
        }
        else
        {
            clamped = 1;
        }
        uint result = clamped;
        return result;
    }
    
    internal static unsafe uint LpcmAllocatorMaxSize(std.fu* allocator)
    {
        uint maxCount = 1073741823;
        uint clamped;
        if (((uint)(maxCount)) > 0)
        {
            clamped = ((uint)(maxCount));
        }
        else
        {
            clamped = 1;
        }
        uint result = clamped;
        return result;
    }
    
    internal static unsafe uint VideoAllocatorMaxSize(std.fy* allocator)
    {
        uint maxCount = 1073741823;
        uint clamped;
        if (((uint)(maxCount)) > 0)
        {
            clamped = ((uint)(maxCount));
        }
        else
        {
            clamped = 1;
        }
        uint result = clamped;
        return result;
    }
    
    internal static unsafe std.fn* JobIteratorAdvance(std.fn* iterator, int _Off)
    {
        Module1.JobConstIteratorAdvance((std.fc*)(iterator), _Off);
        std.fn* result = iterator;
        return result;
    }
    
    internal static unsafe std.gd* LpcmIteratorAdvance(std.gd* iterator, int _Off)
    {
        Module1.LpcmConstIteratorAdvance((std.fj*)(iterator), _Off);
        std.gd* result = iterator;
        return result;
    }
    
    /// <summary>
    /// Same checks as the job version: a non-null container and a pointer within [first, last]
    /// before attaching.
    /// </summary>
    internal static unsafe std.fj* LpcmConstIteratorConstruct(std.fj* iterator, LpcmParams** _Ptr, std._Container_base_aux* _Pvector)
    {
        Module1.LpcmCheckedIteratorConstruct((std.gj*)(iterator));
        if ((_Pvector == null) || ((uint)(*(int*)(((nint)(_Pvector) + 12))) > (uint)(((nint)(_Ptr)))) || !(((uint)(((nint)(_Ptr)))) <= (uint)(*(int*)(((nint)(_Pvector) + 16)))))
        {
            Module1._invalid_parameter_noinfo();
        }
        Module1.axj(((std._Iterator_base_aux*)(iterator)), _Pvector);
        *(int*)(((nint)(iterator) + 4)) = (int)(_Ptr);
        return iterator;
    }
    
    internal static unsafe std.gf* VideoIteratorAdvance(std.gf* iterator, int _Off)
    {
        Module1.VideoConstIteratorAdvance((std.fk*)(iterator), _Off);
        std.gf* result = iterator;
        return result;
    }
    
    /// <summary>
    /// Same checks as the job version, for video parameter slots.
    /// </summary>
    internal static unsafe std.fk* VideoConstIteratorConstruct(std.fk* iterator, VideoParams** _Ptr, std._Container_base_aux* _Pvector)
    {
        Module1.VideoCheckedIteratorConstruct((std.gk*)(iterator));
        if ((_Pvector == null) || ((uint)(*(int*)(((nint)(_Pvector) + 12))) > (uint)(((nint)(_Ptr)))) || !(((uint)(((nint)(_Ptr)))) <= (uint)(*(int*)(((nint)(_Pvector) + 16)))))
        {
            Module1._invalid_parameter_noinfo();
        }
        Module1.axj(((std._Iterator_base_aux*)(iterator)), _Pvector);
        *(int*)(((nint)(iterator) + 4)) = (int)(_Ptr);
        return iterator;
    }
    
    internal static unsafe std.gj* LpcmCheckedIteratorConstruct(std.gj* iterator)
    {
        Module1.LpcmIteratorBaseConstruct((std.gl*)(iterator));
        return iterator;
    }
    
    internal static unsafe std.gk* VideoCheckedIteratorConstruct(std.gk* iterator)
    {
        Module1.VideoIteratorBaseConstruct((std.gm*)(iterator));
        return iterator;
    }
    
    internal static unsafe std.gl* LpcmIteratorBaseConstruct(std.gl* iterator)
    {
        Module1.axi(((std._Iterator_base_aux*)(iterator)));
        return iterator;
    }
    
    internal static unsafe std.gm* VideoIteratorBaseConstruct(std.gm* iterator)
    {
        Module1.axi(((std._Iterator_base_aux*)(iterator)));
        return iterator;
    }
    
    /// <summary>
    /// Moves by _Off elements, scaled by 4 bytes, and keeps the result within [first, last]. With
    /// first 0x3000, last 0x3010 and the position at 0x3008, _Off 2 reaches 0x3010 and is accepted.
    /// _Off 3 (0x3014) and _Off -3 (0x2FFC) are both rejected.
    /// </summary>
    internal static unsafe std.fc* JobConstIteratorAdvance(std.fc* iterator, int _Off)
    {
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))))
        {
            Module1._invalid_parameter_noinfo();
        }
        if (((uint)(*(int*)(((nint)(iterator) + 4)) + (_Off * 4)) > (uint)(*(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 16))))
            || ((uint)(*(int*)(((nint)(iterator) + 4)) + (_Off * 4)) < (uint)(*(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 12)))))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)(((nint)(iterator) + 4)) = *(int*)(((nint)(iterator) + 4)) + (_Off * 4);
        std.fc* result = iterator;
        return result;
    }
    
    /// <summary>
    /// Same scaled advance and [first, last] bound as JobConstIteratorAdvance.
    /// </summary>
    internal static unsafe std.fj* LpcmConstIteratorAdvance(std.fj* iterator, int _Off)
    {
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))))
        {
            Module1._invalid_parameter_noinfo();
        }
        if (((uint)(*(int*)(((nint)(iterator) + 4)) + (_Off * 4)) > (uint)(*(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 16))))
            || ((uint)(*(int*)(((nint)(iterator) + 4)) + (_Off * 4)) < (uint)(*(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 12)))))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)(((nint)(iterator) + 4)) = *(int*)(((nint)(iterator) + 4)) + (_Off * 4);
        std.fj* result = iterator;
        return result;
    }
    
    /// <summary>
    /// Same scaled advance and [first, last] bound, for video iterators.
    /// </summary>
    internal static unsafe std.fk* VideoConstIteratorAdvance(std.fk* iterator, int _Off)
    {
        if (!Module1.axm(((std._Iterator_base_aux*)(iterator))))
        {
            Module1._invalid_parameter_noinfo();
        }
        if (((uint)(*(int*)(((nint)(iterator) + 4)) + (_Off * 4)) > (uint)(*(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 16))))
            || ((uint)(*(int*)(((nint)(iterator) + 4)) + (_Off * 4)) < (uint)(*(int*)(((nint)(Module1.axk(((std._Iterator_base_aux*)(iterator)))) + 12)))))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)(((nint)(iterator) + 4)) = *(int*)(((nint)(iterator) + 4)) + (_Off * 4);
        std.fk* result = iterator;
        return result;
    }
    
    /// <summary>
    /// blu copies [_First, _Last) to _Ptr with the vector's allocator at offset 8 and returns what
    /// blu returns.
    /// </summary>
    internal static unsafe JobStream** JobVectorCopyRange(std.fl* vector, JobStream** _First, JobStream** _Last, JobStream** _Ptr)
    {
        JobStream** result = Module1.blu(_First, _Last, _Ptr, (std.fq*)(((nint)(vector) + 8)));
        return result;
    }
    
    internal static unsafe std.bm* BmConstructFromJobAllocator(std.bm* self, std.fq* other)
    {
        return self;
    }
    
    internal static unsafe LpcmParams** LpcmVectorCopyRange(std.fo* vector, LpcmParams** _First, LpcmParams** _Last, LpcmParams** _Ptr)
    {
        LpcmParams** result = Module1.bly(_First, _Last, _Ptr, (std.fu*)(((nint)(vector) + 8)));
        return result;
    }
    
    internal static unsafe std.bm* BmConstructFromLpcmAllocator(std.bm* self, std.fu* other)
    {
        return self;
    }
    
    internal static unsafe VideoParams** VideoVectorCopyRange(std.fp* vector, VideoParams** _First, VideoParams** _Last, VideoParams** _Ptr)
    {
        VideoParams** result = Module1.bme(_First, _Last, _Ptr, (std.fy*)(((nint)(vector) + 8)));
        return result;
    }
    
    internal static unsafe std.bm* BmConstructFromVideoAllocator(std.bm* self, std.fy* other)
    {
        return self;
    }
    
    /// <summary>
    /// The tag local carries only its type into bll, which then picks the unchecked pointer form.
    /// </summary>
    internal static unsafe JobStream** JobPointerUnchecked(JobStream*** _It)
    {
        JobStream** result;
        std._Unchanged_checked_iterator_base_type_tag tag;
        result = Module1.bll(_It, tag);
        return result;
    }
    
    /// <summary>
    /// Returns the caller's tag unchanged; first and last serve only to select this method.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* JobIteratorCategory(std.random_access_iterator_tag* tag, JobStream*** first, JobStream*** last)
    {
        std.random_access_iterator_tag* result = tag;
        return result;
    }
    
    internal static unsafe std._Scalar_ptr_iterator_tag JobPointerCategory(JobStream*** first, JobStream*** last)
    {
        std._Scalar_ptr_iterator_tag result, tag;
        result = tag;
        return result;
    }
    
    /// <summary>
    /// Copies pointer slots as raw bytes. count is (last - first) / 4, and the returned end is
    /// _Dest + 4 * count, computed before the copy. For 3 slots, 12 bytes move and _Dest + 12 is
    /// returned. memmove_s is given count * 4 as the destination size, and memmove semantics allow
    /// overlapping ranges.
    /// </summary>
    internal static unsafe JobStream** JobPointerCopy(JobStream** _First, JobStream** _Last, JobStream** _Dest, std.random_access_iterator_tag iteratorCategory, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        int count = (int)((((nint)(_Last)) - ((nint)(_First))) >> 2);
        JobStream** result;
        JobStream** end = (JobStream**)(((nint)(_Dest)) + (count * 4));
        // A count of zero skips the memmove_s call, and the result is _Dest itself.
        if (count > 0)
        {
            Module1.memmove_s(_Dest, ((uint)(count)) * 4, _First, ((uint)(count)) * 4);
        }
        result = end;
        return result;
    }
    
    /// <summary>
    /// Does nothing: the elements are plain pointers, so the range is left as it is and the
    /// allocator is not used.
    /// </summary>
    internal static unsafe void JobDestroyRangeScalar(JobStream** _First, JobStream** _Last, std.fq* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }
    
    /// <summary>
    /// The allocator and both tags are ignored; bmk writes _Count copies of *_Val from _First on.
    /// </summary>
    internal static unsafe void JobFillScalar(JobStream** _First, uint _Count, JobStream** _Val, std.fq* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        Module1.bmk(_First, _Count, _Val);
    }
}
