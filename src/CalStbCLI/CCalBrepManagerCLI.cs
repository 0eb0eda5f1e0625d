/*
 * Wraps a native CCalBrepManager so managed code can read a file through it and list its solids
 * and key plans. The constructor allocates a native block, passes it to Module1.fau and keeps the
 * returned pointer in m_pManager. Every query passes that pointer to a Module1 function. Dispose
 * or the finalizer then releases it through Module1.fat and delete.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace CalStbCLI
{
	public class CCalBrepManagerCLI : IDisposable
	{
        internal unsafe CCalBrepManager* m_pManager;

        public unsafe CCalBrepManagerCLI()
		{
            CCalBrepManager* mgr = (CCalBrepManager*)CalBrepWrap.Module1.@new(0x58u);
            try
            {
                if (mgr != null)
                {
                    m_pManager = Module1.fau(mgr);
                }
                else
                {
                    m_pManager = null;
                }
            }
            catch
            {
                // If the native setup throws, the raw block is freed before the exception is
                // rethrown, so it does not leak.
                CalBrepWrap.Module1.delete(mgr);
                throw; // Rethrow the original exception
            }
		}

        ~CCalBrepManagerCLI()
        {
            Dispose(false);
        }

        #region IDisposable Members
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
            CCalBrepManager* m = m_pManager;
            // Only the disposing path clears m_pManager, so a second Dispose call sees null and
            // frees nothing.
            if (disposing)
            {
                if (m != null)
                {
                    Module1.fat(m);
                    CalBrepWrap.Module1.delete(m);
                    m_pManager = null;
                }
            }
            else
            {
                if (m != null)
                {
                    Module1.fat(m);
                    CalBrepWrap.Module1.delete(m);
                }
            }
		}

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after an explicit dispose keeps the finalizer from
            // releasing the native object again.
            GC.SuppressFinalize(this);
        }

		#endregion
        public unsafe int GetSolidCount()
		{
            return Module1.fas(m_pManager);
		}

        public unsafe CCalBrepSolidCLI GetSolid(int index)
        {
            CCalBrepSolidCLI hs = null;
            CCalBrepSolid* solid = Module1.far(m_pManager, index);                    

            // A null native result yields a null return instead of a wrapper around a null
            // pointer.
            if ( solid != null)
            {                
                hs = new CCalBrepSolidCLI(solid);
            }            

            return hs;
        }

        public unsafe int CbrRead(string path)
        {
            // The path is copied into unmanaged memory, and the native status code is returned
            // unchanged.
            IntPtr pc = CalBrepWrap.Module1.StringToIntPtr(path);
            int result = Module1.faq(m_pManager, (System.Char*)pc.ToPointer());
            // The buffer is freed only after the native call returns, since that call reads from
            // it.
            Marshal.FreeHGlobal(pc);
            return result;
        }

        public unsafe int GetKeyPlanCount()
        {
            return Module1.fap(m_pManager);
        }

        public unsafe CCalBrepKeyPlanCLI GetKeyPlan(int index)
        {
            CCalBrepKeyPlanCLI hs = null;
            CCalBrepKeyPlan* plan = Module1.fao(m_pManager, index);

            // This is the same null-check pattern as GetSolid, so a missing plan returns null.
            if (plan != null)
            {
                hs = new CCalBrepKeyPlanCLI(plan);
            }

            return hs;
        }
	}
}
#pragma warning restore 1591
