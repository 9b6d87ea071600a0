using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.VisualC;

internal partial class Module1
{
    /// <summary>
    /// Appends every tag string of src after the tags already in dest and returns 0, or returns 7
    /// without touching dest when the combined count would exceed 32. For example, 30 existing tags
    /// plus 3 new ones gives 33 and is refused, while 30 plus 2 gives exactly 32 and is accepted.
    /// </summary>
    internal static unsafe int y4m_xtag_addlist(_y4m_xtag_list* dest, _y4m_xtag_list* src)
    {
      int index;
      int index2;

      // The capacity check comes before any copying, so a refused call leaves dest's slots and
      // count exactly as they were.
      if (dest->count + src->count > 32)
        return 7;
      // index starts at dest's first free slot, while index2 walks src from its first entry, so
      // the two lists advance in step.
      index = dest->count;
      index2 = 0;
      while (index2 < src->count)
      {
        // A slot whose pointer is still null gets the buffer returned by cfq before anything is
        // copied into it; a slot that already has a buffer from an earlier use is reused as it is.
        if (*(dest->xtags + index) == null)
          *(dest->xtags + index) = (sbyte*) cfq();
        // strncpy writes at most 32 bytes into the slot and zero-fills the rest when the source
        // string is shorter.
        strncpy(*(dest->xtags + index), *(src->xtags + index2), 32U);
        ++index;
        ++index2;
      }
      // The count grows only after every string has been copied, so inside the loop index is still
      // derived from the old count.
      dest->count += src->count;
      return 0;
    }

    /// <summary>
    /// Tolerates a null pointer. The tag list is prepared before y4m_clear_stream_info runs, so
    /// that call receives a structure whose tag list is already set up.
    /// </summary>
    internal static unsafe void y4m_init_stream_info(_y4m_stream_info* info)
    {
      if ((_y4m_stream_info*) null == info)
        return;
      y4m_init_xtag_list(&info->xtags);
      y4m_clear_stream_info(info);
    }

    /// <summary>
    /// Null is ignored. Only the tag list is released; width, height and the other scalar fields
    /// keep whatever values they held.
    /// </summary>
    internal static unsafe void y4m_fini_stream_info(_y4m_stream_info* info)
    {
      if ((_y4m_stream_info*) null == info)
        return;
      y4m_fini_xtag_list(&info->xtags);
    }

    /// <summary>
    /// The si setters and getters dereference si without the null check that the init and fini
    /// functions make, so callers must pass a valid pointer.
    /// </summary>
    internal static unsafe void y4m_si_set_width(_y4m_stream_info* si, int width)
    {
      si->width = width;
    }

    internal static unsafe int y4m_si_get_width(_y4m_stream_info* si)
    {
      int width;

      return width = si->width;
    }

    internal static unsafe void y4m_si_set_height(_y4m_stream_info* si, int height)
    {
      si->height = height;
    }

    internal static unsafe int y4m_si_get_height(_y4m_stream_info* si)
    {
      int height;

      return height = si->height;
    }

    internal static unsafe void y4m_si_set_interlace(_y4m_stream_info* si, int interlace)
    {
      si->interlace = interlace;
    }

    internal static unsafe int y4m_si_get_interlace(_y4m_stream_info* si)
    {
      int interlace;

      return interlace = si->interlace;
    }

    internal static unsafe void y4m_si_set_chroma(_y4m_stream_info* si, int chroma_mode)
    {
      si->chroma_mode = chroma_mode;
    }

    internal static unsafe int y4m_si_get_chroma(_y4m_stream_info* si)
    {
      int chroma_mode;

      return chroma_mode = si->chroma_mode;
    }

    /// <summary>
    /// Maps the chroma mode to a plane count: modes 0 to 5 give 3 planes, mode 6 gives 1 and mode 7
    /// gives 4. Any other value gives -1, and the frame-size and frame I/O loops below then run
    /// zero times.
    /// </summary>
    internal static unsafe int y4m_si_get_plane_count(_y4m_stream_info* si)
    {
      switch (si->chroma_mode)
      {
        case 0:
        case 1:
        case 2:
        case 3:
        case 4:
        case 5:
          return 3;
        case 6:
          return 1;
        case 7:
          return 4;
        default:
          return -1;
      }
    }

    /// <summary>
    /// Plane 0 always has the full width. Planes 1 and 2 are halved for modes 0, 1, 2 and 4, kept
    /// full for modes 3 and 7, and quartered for mode 5. Mode 6, an unknown mode, or an invalid
    /// plane number gives -1. With width 720, mode 5 gives 180; integer division truncates, so
    /// width 721 in mode 0 gives 360.
    /// </summary>
    internal static unsafe int y4m_si_get_plane_width(_y4m_stream_info* si, int plane)
    {
      switch (plane)
      {
        case 0:
          return si->width;
        case 1:
        case 2:
          switch (si->chroma_mode)
          {
            case 0:
            case 1:
            case 2:
              return si->width / 2;
            case 3:
            case 7:
              return si->width;
            case 4:
              return si->width / 2;
            case 5:
              return si->width / 4;
            case 6:
              return -1;
            default:
              return -1;
          }
        case 3:
          // A fourth plane exists only in mode 7, where it has the full luma width.
          return si->chroma_mode == 7 ? si->width : -1;
        default:
          return -1;
      }
    }

    /// <summary>
    /// Heights follow the same plane rules, but only modes 0 to 2 halve the chroma height. For
    /// example, 720x576 in mode 4 yields chroma planes of 360x576, and in mode 0 it yields 360x288.
    /// </summary>
    internal static unsafe int y4m_si_get_plane_height(_y4m_stream_info* si, int plane)
    {
      switch (plane)
      {
        case 0:
          return si->height;
        case 1:
        case 2:
          switch (si->chroma_mode)
          {
            case 0:
            case 1:
            case 2:
              return si->height / 2;
            case 3:
            case 4:
            case 5:
            case 7:
              return si->height;
            case 6:
              return -1;
            default:
              return -1;
          }
        case 3:
          return si->chroma_mode == 7 ? si->height : -1;
        default:
          return -1;
      }
    }

    /// <summary>
    /// Returns width times height for one plane, or -1 if either dimension is -1. For example,
    /// plane 1 of a 720x576 mode-0 stream is 360*288 = 103680 bytes.
    /// </summary>
    internal static unsafe int y4m_si_get_plane_length(_y4m_stream_info* si, int plane)
    {
      int width;

      int num1 = y4m_si_get_plane_width(si, plane);
      int num2 = y4m_si_get_plane_height(si, plane);
      if (num1 != -1 && num2 != -1)
        return width = num1 * num2;
      return width = -1;
    }

    /// <summary>
    /// Sums the lengths of all planes and stops with -1 as soon as one plane is invalid. A 720x576
    /// mode-0 frame gives 414720 + 2*103680 = 622080. When the plane count is -1 the loop never
    /// runs, so the result is 0.
    /// </summary>
    internal static unsafe int y4m_si_get_framelength(_y4m_stream_info* si)
    {
      int framelength;
      int num1 = 0;
      int planeCount = y4m_si_get_plane_count(si);
      for (int plane = 0; plane < planeCount; ++plane)
      {
        int num2 = y4m_si_get_plane_length(si, plane);
        if (num2 == -1)
          return framelength = -1;
        num1 += num2;
      }
      return framelength = num1;
    }

    /// <summary>
    /// Returns the address of the list embedded in si, so the pointer is valid only while si itself
    /// is.
    /// </summary>
    internal static unsafe _y4m_xtag_list* y4m_si_xtags(_y4m_stream_info* si)
    {
      return &si->xtags;
    }

    /// <summary>
    /// The tag list must be initialized first because y4m_clear_frame_info ends by calling
    /// y4m_xtag_clearlist on that same list.
    /// </summary>
    internal static unsafe void y4m_init_frame_info(_y4m_frame_info* info)
    {
      if ((_y4m_frame_info*) null == info)
        return;
      y4m_init_xtag_list(&info->xtags);
      y4m_clear_frame_info(info);
    }

    /// <summary>
    /// Resets spatial, temporal and presentation to -1, which marks them as unset, and empties the
    /// tag list. A null pointer is ignored.
    /// </summary>
    internal static unsafe void y4m_clear_frame_info(_y4m_frame_info* info)
    {
      if ((_y4m_frame_info*) null == info)
        return;
      info->spatial = -1;
      info->temporal = -1;
      info->presentation = -1;
      y4m_xtag_clearlist(&info->xtags);
    }

    /// <summary>
    /// Does nothing unless both pointers are non-null. Otherwise it copies the three scalar fields
    /// and then the tag list through y4m_copy_xtag_list.
    /// </summary>
    internal static unsafe void y4m_copy_frame_info(_y4m_frame_info* dest, _y4m_frame_info* src)
    {
      if ((_y4m_frame_info*) null == dest || (_y4m_frame_info*) null == src)
        return;
      dest->spatial = src->spatial;
      dest->temporal = src->temporal;
      dest->presentation = src->presentation;
      y4m_copy_xtag_list(&dest->xtags, &src->xtags);
    }

    /// <summary>
    /// Releases only the tag list; a null pointer is ignored.
    /// </summary>
    internal static unsafe void y4m_fini_frame_info(_y4m_frame_info* info)
    {
      if ((_y4m_frame_info*) null == info)
        return;
      y4m_fini_xtag_list(&info->xtags);
    }

    /// <summary>
    /// Like the stream-info accessors, the frame-info accessors dereference fi without checking for
    /// null.
    /// </summary>
    internal static unsafe void y4m_fi_set_presentation(_y4m_frame_info* fi, int pres)
    {
      fi->presentation = pres;
    }

    internal static unsafe int y4m_fi_get_presentation(_y4m_frame_info* fi)
    {
      int presentation;

      return presentation = fi->presentation;
    }

    internal static unsafe void y4m_fi_set_temporal(_y4m_frame_info* fi, int sampling)
    {
      fi->temporal = sampling;
    }

    internal static unsafe int y4m_fi_get_temporal(_y4m_frame_info* fi)
    {
      int temporal;

      return temporal = fi->temporal;
    }

    internal static unsafe void y4m_fi_set_spatial(_y4m_frame_info* fi, int sampling)
    {
      fi->spatial = sampling;
    }

    internal static unsafe int y4m_fi_get_spatial(_y4m_frame_info* fi)
    {
      int spatial;

      return spatial = fi->spatial;
    }

    internal static unsafe _y4m_xtag_list* y4m_fi_xtags(_y4m_frame_info* fi)
    {
      return &fi->xtags;
    }

    /// <summary>
    /// Reads each plane in order into frame[plane], which must point to at least plane-count
    /// buffers, each able to hold that plane's width times height bytes. The first failed read
    /// returns 2 at once, leaving earlier planes filled and later ones untouched.
    /// </summary>
    internal static unsafe int y4m_read_frame_data(int fd, _y4m_stream_info* si, _y4m_frame_info* fi, byte** frame)
    {
      int num1 = y4m_si_get_plane_count(si);
      for (int plane = 0; plane < num1; ++plane)
      {
        int num2 = y4m_si_get_plane_width(si, plane);
        int num3 = y4m_si_get_plane_height(si, plane);
        if (y4m_read(fd, *(frame + plane), (uint) (num2 * num3)) != 0)
          return 2;
      }
      return 0;
    }

    /// <summary>
    /// Reads the frame header first. A nonzero header status is returned unchanged and no plane
    /// data is read; otherwise the result of the data read is returned.
    /// </summary>
    internal static unsafe int y4m_read_frame(int fd, _y4m_stream_info* si, _y4m_frame_info* fi, byte** frame)
    {
      int num = y4m_read_frame_header(fd, si, fi);
      return num != 0 ? num : y4m_read_frame_data(fd, si, fi, frame);
    }

    /// <summary>
    /// Writes the header first and returns its status unchanged on failure. It then writes the
    /// planes in the same order and with the same sizes as y4m_read_frame_data reads them,
    /// returning 2 on the first failed write.
    /// </summary>
    internal static unsafe int y4m_write_frame(int fd, _y4m_stream_info* si, _y4m_frame_info* fi, byte** frame)
    {
      int num1 = y4m_si_get_plane_count(si);
      int num2 = y4m_write_frame_header(fd, si, fi);
      if (num2 != 0)
        return num2;
      for (int plane = 0; plane < num1; ++plane)
      {
        var num3 = y4m_si_get_plane_width(si, plane);
        int num4 = y4m_si_get_plane_height(si, plane);
        if (y4m_write(fd, *(frame + plane), (uint) (num3 * num4)) != 0)
          return 2;
      }
      return 0;
    }

    /// <summary>
    /// Has the same header-then-data order as y4m_read_frame, but hands the data step to
    /// y4m_read_fields_data with separate upper and lower field buffers.
    /// </summary>
    internal static unsafe int y4m_read_fields(int fd, _y4m_stream_info* si, _y4m_frame_info* fi, byte** upper_field, byte** lower_field)
    {
      int num = y4m_read_frame_header(fd, si, fi);
      return num != 0 ? num : y4m_read_fields_data(fd, si, fi, upper_field, lower_field);
    }

    /// <summary>
    /// Computes Euclid's algorithm on absolute values. For 48 and 18 the pairs go (18,12), (12,6),
    /// (6,0), so the result is 6. An input with b = 0 returns |a|, so both inputs being 0 gives 0.
    /// </summary>
    internal static int GreatestCommonDivisor(int a, int b)
    {
      if (a < 0)
        a = -a;
      if (b < 0)
        b = -b;
      while (b > 0)
      {
        int num = b;
        b = a % b;
        a = num;
      }
      return a;
    }

    /// <summary>
    /// The 0:0 case is skipped because its divisor would be 0 and the division would fault.
    /// Otherwise both terms are divided by their common divisor: 50:2 becomes 25:1, and 0:5 becomes
    /// 0:1.
    /// </summary>
    internal static unsafe void y4m_ratio_reduce(_y4m_ratio* r)
    {
      if (r->n == 0 && r->d == 0)
        return;
      int num = GreatestCommonDivisor(r->n, r->d);
      r->n /= num;
      r->d /= num;
    }

    /// <summary>
    /// Splits s at the first character with code 58 and parses the numerator and denominator with
    /// atoi. atoi stops at the first non-digit, so the numerator ends at the separator. The
    /// function returns 1 when the separator is missing, the denominator is negative, or the
    /// denominator is zero with a nonzero numerator. It returns 0 for the 0:0 pair, and otherwise
    /// returns 0 after reducing the ratio.
    /// </summary>
    internal static unsafe int y4m_parse_ratio(_y4m_ratio* r, sbyte* s)
    {
      int num;
      sbyte* s_1 = strchr(s, 58);
      if (null == s_1)
        return num = 1;
      // r is written before it is validated, so a rejected denominator still leaves the parsed raw
      // values in r.
      r->n = atoi(s);
      r->d = atoi(s_1 + 1);
      if (r->d < 0)
        return 1;
      if (r->d == 0 && r->n != 0)
        return 1;
      y4m_ratio_reduce(r);
      return 0;
    }

    /// <summary>
    /// uint.MaxValue in __native_dllmain_reason means no reason has been recorded; the next two
    /// checks compare the stored value with 1 and with 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasDllMainReason()
    {
      return __native_dllmain_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllProcessAttach()
    {
      return __native_dllmain_reason == 1U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllProcessDetach()
    {
      return __native_dllmain_reason == 0U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasVcclritReason()
    {
      return __native_vcclrit_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsRuntimeIdle()
    {
      // Returns true when no dllmain reason is recorded, when a vcclrit reason is recorded, or
      // when the recorded dllmain reason is neither 1 nor 0.
      return __native_dllmain_reason == uint.MaxValue || __native_vcclrit_reason != uint.MaxValue || (__native_dllmain_reason != 1U && __native_dllmain_reason != 0U);
    }

    internal static unsafe int RetainCookie(void* cookie)
    {
      GC.KeepAlive(int.MaxValue);
      return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunExitCallbacks()
    {
      // && binds tighter than ||, so the startup-state test applies only to the cgc() branch, not
      // to the cgb() branch.
      return cgb() && !aux || cgc() && !auz && __native_startup_state == __enative_startup_state.__uninitialized;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsExitPending()
    {
      return auy;
    }

    internal static void ClearPendingFlag()
    {
      aup = 0;
    }

    internal static void ClearExitGuard()
    {
      auf = 0;
    }

    internal static void ResetExitLatch()
    {
      auk = false;
    }

    internal static void ResetStreamProgress()
    {
      aus = e.Progress.State.Uninitialized;
    }

    internal static void ResetNativeProgress()
    {
      aun = e.Progress.State.Uninitialized;
    }

    internal static void ResetVideoProgress()
    {
      auv = e.Progress.State.Uninitialized;
    }

    internal static void ResetInputProgress()
    {
      aui = e.Progress.State.Uninitialized;
    }

    /// <summary>
    /// Stores the message as the handle's target, so that a later GetHandleTarget call can report
    /// it, and then calls cgf.
    /// </summary>
    internal static unsafe void OnDefaultAppDomainLoadFailed(e.LanguageSupport* languageSupport)
    {
      Module1.SetHandleTarget((NativeHandle*) languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
      cgf();
    }

    /// <summary>
    /// Stores the failure message in the same way as above, then passes OnAppDomainUnload as a
    /// delegate to cin.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void OnUnloadRegistrationFailed(e.LanguageSupport* languageSupport)
    {
      Module1.SetHandleTarget((NativeHandle*) languageSupport, "The C++ module failed to load during registration for the unload events.\n");
      EventHandler eventHandler = OnAppDomainUnload;
      cin(eventHandler);
    }

    internal static void InvokeAppExitCallback()
    {
      _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback and clears aux. If avi is set, it calls _cexit, returns the startup
    /// state to uninitialized and clears avi, so that block runs at most once until avi is set
    /// again. The cookie is ignored and the result is always 0.
    /// </summary>
    internal static unsafe int OnProcessExit(void* cookie)
    {
      _exit_callback();
      aux = false;
      if (avi)
      {
        _cexit();
        __native_startup_state = __enative_startup_state.__uninitialized;
        avi = false;
      }
      auz = false;
      return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnAppDomainUnload(object source, EventArgs arguments)
    {
      // Proceeds only when aup is nonzero and this caller is the first to swap auf from 0 to 1.
      // Interlocked.Exchange lets only one thread pass, and ClearExitGuard reopens the gate.
      if (aup == 0 || Interlocked.Exchange(ref Module1.auf, 1) != 0)
        return;
      // ava is a shared reference count. The result of the decrement is captured before the
      // callback runs, so cgw runs only on the call that drops the count to zero.
      bool flag = Interlocked.Decrement(ref ava) == 0;
      _app_exit_callback();
      if (!flag)
        return;
      cgw();
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseModuleReference(e.LanguageSupport* languageSupport, Exception innerException)
    {
      // Does the same decrement, callback and last-reference cgw as the unload handler. Any
      // exception raised here is handed to cim together with the exception that caused the
      // release.
      try
      {
        bool flag = Interlocked.Decrement(ref ava) == 0;
        InvokeAppExitCallback();
        if (!flag)
          return;
        cgw();
      }
      catch (Exception ex)
      {
        cim(innerException, ex);
      }
    }

    /// <summary>
    /// Sets the generic failure message and takes a reference, then calls cgt. If anything throws,
    /// the reference is released only if it was actually taken, and cik receives the stored message
    /// and the exception.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void LoadModule(e.LanguageSupport* languageSupport)
    {
      bool flag = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        Module1.SetHandleTarget((NativeHandle*) languageSupport, "The C++ module failed to load.\n");
        RuntimeHelpers.PrepareConstrainedRegions();
        // The increment and the flag sit in the finally block of an empty constrained region, so
        // an asynchronous abort cannot separate them; flag therefore reflects exactly whether ava
        // was raised.
        try
        {
        }
        finally
        {
          Interlocked.Increment(ref ava);
          flag = true;
        }
        cgt(languageSupport);
      }
      catch (Exception ex)
      {
        if (flag)
          ReleaseModuleReference(languageSupport, ex);
        cik(Module1.GetHandleTarget((NativeHandle*) languageSupport), ex);
      }
    }

    /// <summary>
    /// Must run before SetHandleTarget or GetHandleTarget is used on this pointer, because both
    /// read the handle value that this call stores. FreeModuleHandle undoes it.
    /// </summary>
    internal static unsafe e.LanguageSupport* CreateModuleHandle(e.LanguageSupport* languageSupport)
    {
      Module1.AllocGCHandle((NativeHandle*) languageSupport);
      return languageSupport;
    }

    internal static unsafe void FreeModuleHandle(e.LanguageSupport* languageSupport)
    {
      Module1.FreeGCHandle((NativeHandle*) languageSupport);
    }

    [DebuggerStepThrough]
    internal static unsafe NativeHandle* AllocGCHandle(NativeHandle* handle)
    {
      // Allocates a normal handle with no target; its value is stored as an int in the first four
      // bytes of the struct.
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(int*) handle = (int) pointer;
      return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeGCHandle(NativeHandle* handle)
    {
      IntPtr pointer = new IntPtr(*(int*) handle);
      GCHandle gcHandle = (GCHandle) pointer;
      // After the handle is freed, the slot is zeroed so the struct no longer holds the old handle
      // value.
      gcHandle.Free();
      *(int*) handle = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe NativeHandle* SetHandleTarget(NativeHandle* handle, string t)
    {
      IntPtr pointer = new IntPtr(*(int*) handle);
      GCHandle gcHandle = (GCHandle) pointer;
      gcHandle.Target = (object) t;
      return handle;
    }

    /// <summary>
    /// The target must be a string or null; any other object makes the cast throw
    /// InvalidCastException.
    /// </summary>
    internal static unsafe string GetHandleTarget(NativeHandle* handle)
    {
      IntPtr pointer = new IntPtr(*(int*) handle);
      GCHandle gcHandle = (GCHandle) pointer;
      return (string) gcHandle.Target;
    }

    /// <summary>
    /// Registers pf for app-domain exit and aborts the process if the registration returns nonzero.
    /// </summary>
    internal static unsafe void _AtModuleExit_m(delegate*<void> pf)
    {
      if (_atexit_m_appdomain(pf) != 0)
        Module1.abort();
    }

    /// <summary>
    /// Fills both link fields and returns the same node, so the call can be used inside an
    /// expression.
    /// </summary>
    internal static unsafe std._Fac_node* InitFacetNode(std._Fac_node* node, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg)
    {
      node->_Next = _Nextarg;
      node->_Facptr = _Facptrarg;
      return node;
    }

    /// <summary>
    /// Empties the facet list headed by avy, destroying and deleting each node. cir runs in the
    /// outer finally only if ciq completed in the constrained block, so the two calls stay paired
    /// even when destruction throws.
    /// </summary>
    internal static unsafe void _Fac_tidy_m()
    {
      bool flag = false;
      int num1 = 0;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
        }
        finally
        {
          ciq(num1);
          flag = true;
        }
        while (Module1.avy != null)
        {
          std._Fac_node* facNodePtr = Module1.avy;
          // The head moves to the next node before the current one is destroyed, so avy never
          // refers to a freed node.
          Module1.avy = Module1.avy->_Next;
          DestroyFacetNode(facNodePtr, 1U);
        }
      }
      finally
      {
        if (flag)
          cir(num1);
      }
    }

    /// <summary>
    /// Always passes the node to chi. Bit 0 of flags decides whether the node's memory is also
    /// released; _Fac_tidy_m passes 1.
    /// </summary>
    internal static unsafe void* DestroyFacetNode(std._Fac_node* node, uint flags)
    {
      chi(node);
      if ((flags & 1U) != 0)
        delete((void*) node);
      return (void*) node;
    }

    /// <summary>
    /// When the list is empty, the first registration arranges for _Fac_tidy_m to run at module
    /// exit. The list is empty again once tidy has run, so a later registration arranges it again.
    /// Each facet is pushed onto the front of the list in an 8-byte node.
    /// </summary>
    internal static unsafe void RegisterFacet(std.locale.facet* facet)
    {
      if (null == Module1.avy)
      {
        Module1._AtModuleExit_m(&_Fac_tidy_m);
      }
      std._Fac_node* point = (std._Fac_node*) Module1.@new(8U);
      bool flag = false;
      std._Fac_node* facNodePtr;
      try
      {
        if ((std._Fac_node*) null != point)
        {
          point->_Next = Module1.avy;
          point->_Facptr = facet;
          facNodePtr = point;
          flag = true;
        }
        else
        {
          facNodePtr = (std._Fac_node*) null;
          flag = true;
        }
      }
      finally
      {
        // flag is false only if the try block was left by an exception, so the node is freed only
        // in that case.
        if (!flag)
          delete((void*) point);
      }
      Module1.avy = facNodePtr;
    }

    [SpecialName]
    internal static unsafe std.NativeKeyRecord* AssignKey(std.NativeKeyRecord* destination, std.NativeKeyRecord* source)
    {
      return destination;
    }

    /// <summary>
    /// Returns the boxed GCHandle rebuilt from axc, or null when axc is null.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType GetStoredValue()
    {
      if (Module1.axc != null)
      {
        IntPtr pointer = new IntPtr((void*) Module1.axc);
        return (ValueType) GCHandle.FromIntPtr(pointer);
      }
      return (ValueType) null;
    }

    [DebuggerStepThrough]
    internal static unsafe void SetStoredValue(object value)
    {
      Module1.axc = null;
      Module1.cho(value);
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasStoredValue()
    {
      return Module1.chp() != null;
    }

    /// <summary>
    /// Lazily creates the lock object and resets the depth counter axd, then increments the depth.
    /// Every call must be balanced by EndLockScope or LeaveLockScope; chq runs only when the depth
    /// returns to 0.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void BeginLockScope()
    {
      if (!Module1.HasStoredValue())
      {
        object obj = new object();
        Module1.axc = null;
        Module1.cho(obj);
        Module1.axd = 0;
      }
      Module1.axd = Module1.axd + 1;
    }

    [DebuggerStepThrough]
    internal static void EndLockScope()
    {
      Module1.axd = Module1.axd - 1;
      if (Module1.axd != 0)
        return;
      Module1.chq();
    }

    /// <summary>
    /// Assumes the lock object exists; Monitor.Enter throws ArgumentNullException when given null,
    /// which the Try variants avoid by checking first.
    /// </summary>
    [DebuggerStepThrough]
    internal static void AcquireLock()
    {
      Monitor.Enter(Module1.chp());
    }

    [DebuggerStepThrough]
    internal static void ReleaseLock()
    {
      Monitor.Exit(Module1.chp());
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryAcquireLock()
    {
      bool flag = false;
      if (Module1.HasStoredValue())
      {
        Monitor.Enter(Module1.chp());
        flag = true;
      }
      return flag;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryReleaseLock()
    {
      bool flag = false;
      if (Module1.HasStoredValue())
      {
        Monitor.Exit(Module1.chp());
        flag = true;
      }
      return flag;
    }

    /// <summary>
    /// Opens a lock scope, which raises the depth, and reports whether a lock object is now
    /// present.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureLockObject()
    {
      Module1.BeginLockScope();
      return Module1.HasStoredValue();
    }

    [DebuggerStepThrough]
    internal static void LeaveLockScope()
    {
      Module1.axd = Module1.axd - 1;
      if (Module1.axd != 0)
        return;
      Module1.chq();
    }

    /// <summary>
    /// Allocates 128 bytes of unmanaged memory, room for 32 four-byte entries. Begin and end start
    /// at the same encoded address, so the list is empty with capacity 32. The result is 1 on
    /// success and 0 when no lock object is available.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
      bool nativeEnabled = true;
      int num = 0;
      if (Module1.EnsureLockObject() == nativeEnabled)
      {
        IntPtr hglobal = Marshal.AllocHGlobal(128);
        Module1.axa = (delegate*<void>*) _encode_pointer(hglobal.ToPointer());
        Module1.axb = Module1.axa;
        Module1.awz = 32U;
        num = 1;
      }
      return num;
    }

    /// <summary>
    /// Sets up the app-domain exit list the same way, but returns 1 whether or not the allocation
    /// happened.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
      bool nativeEnabled = true;
      if (Module1.EnsureLockObject() == nativeEnabled)
      {
        IntPtr hglobal = Marshal.AllocHGlobal(128);
        __onexitbegin_app_domain = (delegate*<void>*) _encode_pointer(hglobal.ToPointer());
        __onexitend_app_domain = __onexitbegin_app_domain;
        __exit_list_size_app_domain = 32U;
      }
      return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
      return typeof (e.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer's value as a method metadata token, resolves it in this module and
    /// returns the method's native entry point.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
      return (delegate*<void*>) Module1.GetThisModuleHandle().ResolveMethodHandle((int) methodToken).GetFunctionPointer().ToPointer();
    }
}

namespace std
{
  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct NativeValueRecord
  {
    /// <summary>
    /// Forwards both pointers unchanged to a Module1 routine; the struct declares no fields of its
    /// own, and each of the record structs below follows the same pattern.
    /// </summary>
    [SpecialName]
    public static unsafe void AssignValueRecord(NativeValueRecord* destination, NativeValueRecord* source)
    {
      Module1.azu(destination, source);
    }
  }

  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct NativeBufferRecord
  {
    [SpecialName]
    public static unsafe void AssignBufferRecord(NativeBufferRecord* destination, NativeBufferRecord* source)
    {
      Module1.bad(destination, source);
    }
  }

  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct NativeKeyRecord
  {
    [SpecialName]
    public static unsafe void AssignKeyRecord(NativeKeyRecord* destination, NativeKeyRecord* source)
    {
      Module1.AssignKey(destination, source);
    }
  }

  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct NativeFileRecord
  {
    [SpecialName]
    public static unsafe void AssignFileRecord(NativeFileRecord* destination, NativeFileRecord* source)
    {
      Module1.bhw(destination, source);
    }
  }

  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct NativeFunctionRecord
  {
    [SpecialName]
    public static unsafe void AssignFunctionRecord(NativeFunctionRecord* destination, NativeFunctionRecord* source)
    {
      Module1.bif(destination, source);
    }
  }

  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct NativeFrameRecord
  {
    [SpecialName]
    public static unsafe void AssignFrameRecord(NativeFrameRecord* destination, NativeFrameRecord* source)
    {
      Module1.bio(destination, source);
    }
  }

  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct NativeJobRecord
  {
    [SpecialName]
    public static unsafe void AssignJobRecord(NativeJobRecord* destination, NativeJobRecord* source)
    {
      Module1.bpy(destination, source);
    }
  }

  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct NativeListRecord
  {
    [SpecialName]
    public static unsafe void AssignListRecord(NativeListRecord* destination, NativeListRecord* source)
    {
      Module1.cii(destination, source);
    }
  }

  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct NativeJoinRecord
  {
    [SpecialName]
    public static unsafe void AssignJoinRecord(NativeJoinRecord* destination, NativeJoinRecord* source)
    {
      Module1.bwc(destination, source);
    }
  }
}

namespace Muxer
{
  /// <summary>Muxes together video and audio streams into one stream.</summary>
  public partial class Mplex
  {
    /// <summary>Signature of a delegate to be used to receive messages from Mplex.</summary>
    public static Mplex.delPrintMessage CallbackPrintMessage;
    /// <summary>
    /// Native multiplexer pointer; each method that uses it does nothing when it is null.
    /// </summary>
    private unsafe Multiplexor* mi_Mux;

    static Mplex()
    {
    }

    /// <summary>Sets a flag to cancel the muxing thread at its next iteration.</summary>
    public unsafe void AbortMuxing()
    {
      if (!(null != mi_Mux))
        return;
      Module1.bug(mi_Mux);
    }

    /// <summary>Sets the amount of CPU load on the current CPU.</summary>
    /// <param name="s32_Percent">Percentage of physical CPU to use.</param>
    public unsafe void SetCpuLoad(int s32_Percent)
    {
      // The percentage is passed through without any range check.
      if (!(null != mi_Mux))
        return;
      Module1.bue(mi_Mux, s32_Percent);
    }

    /// <summary>Our destructor.</summary>
    public void Dispose()
    {
      // Suppresses the runtime's finalizer call first, so Finalize runs here once instead of being
      // run again by the GC.
      GC.SuppressFinalize(this);
      Finalize();
    }

    /// <summary>A delegate used by Mplex to report information.</summary>
    /// <remarks>When an instance of the Mplex class is created, it requires the assignment of a callback function to the
    /// attribute CallbackPrintMessage so that information may be reported to the user while muxing occurs.</remarks>
    public delegate void delPrintMessage(Mplex.ePrintType e_Type, string s_Message);

    /// <summary>Defines the available destinations of information that Mplex may produce.</summary>
    public enum ePrintType
    {
      /// <summary>No information.  Just shut up!</summary>
      None = 0,
      /// <summary>All information.</summary>
      Debug = 1,
      /// <summary>Report progress of muxing as a percentage.</summary>
      Progress = 6,
      /// <summary>Report the overall stream header.</summary>
      Header = 5,
      /// <summary>Warn the user only.</summary>
      Warn = 3,
      /// <summary>Inform the user only.</summary>
      Info = 2,
      /// <summary>Report errors to the user.</summary>
      Error = 4,
    }
  }
}

namespace std
{
  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct NativeNodeRecord
  {
    [SpecialName]
    public static unsafe void AssignNodeRecord(NativeNodeRecord* destination, NativeNodeRecord* source)
    {
      // Copies through bws, in the same way as the other record wrappers.
      Module1.bws(destination, source);
    }
  }

  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  [NativeCppClass]
  internal struct NativeOwnerRecord
  {
    [SpecialName]
    public static unsafe void AssignOwnerRecord(NativeOwnerRecord* destination, NativeOwnerRecord* source)
    {
      Module1.bxa(destination, source);
    }
  }

  [MiscellaneousBits(64)]
  [NativeCppClass]
  [DebugInfoInPDB]
  internal struct NativeNameRecord
  {
    [SpecialName]
    public static unsafe void AssignNameRecord(NativeNameRecord* destination, NativeNameRecord* source)
    {
      Module1.byj(destination, source);
    }
  }
}
