/*
 * Wraps a native section-figure pointer for managed callers, reports its kind through a native
 * model query, and follows the dispose pattern, where explicit disposal and the finalizer take
 * separate release branches.
 */
using System;

namespace CalStbCLI
{
    // C#에서 호출할 때는 using을 쓰자
    public class CCalStbSecFigureCLI : IDisposable
    {
        // C++ 클래스는 CLI 객체에 이렇게 include 된다
        unsafe internal CCalStbSecFigure* m_pSecFigure;

        unsafe internal CCalStbSecFigureCLI(CCalStbSecFigure* pSecFigure)
        {
            // Stores the native pointer as given; each later GetKind call passes it straight to
            // the native query.
            m_pSecFigure = pSecFigure;
        }

        ~CCalStbSecFigureCLI()
        {
            this.Dispose(false);
        }

        private void ReleaseManaged()
        {
        }

        private void ReleaseUnmanaged()
        {
        }

        unsafe public SEC_FIGURE_ENUM_CLI GetKind()
        {
            // Casts the native kind value directly to the CLI enum, so both must keep matching
            // numeric values.
            return (SEC_FIGURE_ENUM_CLI)CCalSDModel.getSecFigureKind(m_pSecFigure);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool d)
        {
            if (d)
            {
                // managed 자원들
                ReleaseManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization means the false branch never runs later for an explicitly
            // disposed object.
            GC.SuppressFinalize(this);
        }
    };
}
