/*
 * Keeps a list of strings in a record owned by the native library, so the list can be handed to
 * other native calls through getStringObject. Strings can only be appended, counted or cleared
 * from here, and none can be read back. The record is created with the object and freed once by
 * Dispose or the finalizer.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TortaNixCP;
using System.Security;


namespace LanteTro
{
    //String归类变量 专用class
    public class AhStringObject : System.IDisposable
    {
        /// <summary>
        /// The native list this instance owns. It is not cleared by Dispose, so the object must not
        /// be used after disposal.
        /// </summary>
        protected unsafe TortaNixCP.AhStringObject* m_AhStringObject;

        //Boolean object for determining whether it is disposed
        protected bool disposed;

        //constructor for class-AhStringObject
        public unsafe AhStringObject()
        {
            m_AhStringObject = AhStringObject_new();

            disposed = false;
        }

        /// <summary>
        /// Hands out the raw pointer for passing the list to other native calls; it is valid only
        /// until Dispose.
        /// </summary>
        public unsafe TortaNixCP.AhStringObject* getStringObject()
        {
            return m_AhStringObject;
        }

        /// <summary>
        /// Both disposal paths end here, and the disposing flag does not change what is freed.
        /// </summary>
        private unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native record is freed once, by Dispose or, failing that, by the finalizer.
            if (!disposed)
                AhStringObject_delete(m_AhStringObject);
            disposed = true;
        }

        ~AhStringObject()
        {
            Dispose(false);
        }

        public virtual void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public unsafe void clear()
        {
            // Empties the list but keeps the record, so the object stays usable for further push
            // calls.
            AhStringObject_clear(m_AhStringObject);
        }

        public unsafe int size()
        {
            // Count of strings currently held; 0 after clear.
            return AhStringObject_size(m_AhStringObject);
        }

        /// <summary>
        /// Appends a copy of str to the native list.
        /// </summary>
        public unsafe void push(String str)
        {
            // str goes in as zero-terminated UTF-16 valid only during the call; a null str arrives
            // as a null pointer.
            AhStringObject_push(m_AhStringObject, str);
        }

        //method to import from TortaNixCP
        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static TortaNixCP.AhStringObject* AhStringObject_new();

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhStringObject_delete(TortaNixCP.AhStringObject* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhStringObject_clear(TortaNixCP.AhStringObject* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static int AhStringObject_size(TortaNixCP.AhStringObject* value);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("TortaNixCP")]
        private unsafe extern static void AhStringObject_push(TortaNixCP.AhStringObject* value, [MarshalAs(UnmanagedType.LPWStr)] String param);
    }

}
