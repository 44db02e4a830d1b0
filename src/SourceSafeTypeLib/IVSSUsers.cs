/*
 * Declares a COM-imported collection interface so managed code can iterate the COM object with
 * foreach, which goes through the standard COM enumeration member.
 */
namespace SourceSafeTypeLib {
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Collections;
    using System;
    
    
    [ComImport()]
    [TypeIdentifier()]
    [DefaultMember("Item")]
    [Guid("2A0DE0E4-2E9F-11D0-9236-00AA00A1EB95")]
    public interface IVSSUsers : IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum member, and the custom marshaler wraps the
        /// returned IEnumVARIANT as a managed IEnumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        new IEnumerator GetEnumerator();
    }
}
