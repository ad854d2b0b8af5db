/*
 * Wraps a native port handle as a Port without adding any behaviour of its own; disposal always
 * ends by calling the Port disposal with the same flag.
 */
#region Using Directives

using GenICam.Base;

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#endregion

namespace GenICam.GenApi.Helper
{
    class PortWrapper : Port
    {
        // ----- Constructor(s) ----- //
        public PortWrapper( IntPtr handle ) : base( handle )
        {

        }


        #region IDisposable members

    	/// <summary>
    	/// Frees unmanaged resources.
    	/// </summary>
        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
		    // Both branches pass the disposing flag unchanged, and the finally blocks make sure
		    // the base call runs, leaving any release to Port.
		    if ( disposing )
		    {
			    try
			    {
			    }
			    finally
			    {
				    base.Dispose( true );
			    }
		    }
		    else
		    {
			    try
			    {
			    }
			    finally
			    {
				    base.Dispose( false );
			    }
		    }
	    }

    	#endregion
    }
}
