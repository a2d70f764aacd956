/*
 * Declares the managed view of an Outlook mail item's COM interface, so code can read and set its
 * subject, recipients and body, reach its attachments and inspector, and display, save, send or
 * close it. Every member is bound by its dispatch id and has no managed body, so each call goes
 * through COM, with strings marshaled as BSTRs and objects as interface pointers.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID and TypeIdentifier let the runtime treat this declaration as equivalent to any
    /// other interface with the same GUID, so only the members declared here can be called through
    /// it.
    /// </summary>
    [ComImport]
    [Guid("00063034-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    public interface _MailItem
    {
        [DispId(63509)]
        Attachments Attachments { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(63509)] get; }

        [DispId(37120)]
        string Body { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(37120)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(37120)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(61502)]
        Inspector GetInspector { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(61502)] get; }

        [DispId(55)]
        string Subject { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(55)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(55)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61475)]
        void Close([In] OlInspectorClose SaveMode);

        /// <summary>
        /// Modal travels as a VARIANT and, being Optional, may be left out by callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61606)]
        void Display([In, MarshalAs(UnmanagedType.Struct), Optional] object Modal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61512)]
        void Save();

        [DispId(3586)]
        string BCC { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(3586)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3586)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(3587)]
        string CC { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(3587)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3587)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(62468)]
        string HTMLBody { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(62468)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(62468)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(3588)]
        string To { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(3588)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3588)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61557)]
        void Send();

        /// <summary>
        /// BodyFormat has no MarshalAs, so the enum crosses as its underlying integer.
        /// </summary>
        [DispId(64073)]
        OlBodyFormat BodyFormat { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(64073)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(64073)] [param: In] set; }

        /// <summary>
        /// The account travels as a COM interface pointer in both directions, so a value set here
        /// must be an Outlook account object.
        /// </summary>
        [DispId(64209)]
        Account SendUsingAccount { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(64209)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(64209)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
    }
}
