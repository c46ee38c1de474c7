/*
 * Declares a COM interface that managed code uses to reach an object only through IDispatch late
 * binding. The runtime supplies every accessor body and turns each get or set into a dispatch call
 * carrying the listed ID.
 */
namespace CELL50Lib_ECELL
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// The GUID must match the interface ID that the COM component registers. Because calls go
    /// through IDispatch by dispatch ID and not through a vtable, member order here does not
    /// matter.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute(), System.Runtime.InteropServices.GuidAttribute("24C9EB32-3CE0-4360-8B70-65954B27789D"), System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISelection
    {
        
        /// <summary>
        /// The getter and setter share ID 1. IDispatch tells them apart by the property-get or
        /// property-put invoke flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int R1 {
            // InternalCall leaves this accessor without a managed body, so the interop stub
            // provides it.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int R2 {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int C1 {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            set;
        }
        
        /// <summary>
        /// Each dispatch ID must equal the component's own ID for that member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int C2 {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            set;
        }
    }
}
